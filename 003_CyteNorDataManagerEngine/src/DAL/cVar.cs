using System;
using System.Xml;

using CyteNor.Knowledge.DataManager;
using CyteNor.Common.Xml;

namespace CyteNor.DataManager.Engine.DAL
{
	/// <summary>
	/// One named variable of the case file, serialised as a Var element with key, name, occurrence,
	/// current value and an optional previous value.
	/// </summary>
	public class cVar : cSerializeBase, IVar
	{
		#region Constantes
		public const string TAGNAME	= "Var";
		#endregion

		#region ATTRIBUTES / ELEMENTS NAMES

		public struct ATTRIBUTES {
			public const string	NAME			= "name";
			public const string	KEY				= "key";
			public const string	VALUE			= "value";
			public const string	OLD_VALUE		= "oldvalue";
			public const string OCCURENCE		= "occurence";
			public const string VISIBILITY		= "visibility";
			public const string UPDATE			= "update";
			public const string FRAMEHANDLE		= "frm";
			public const string PROMPT			= "prompt";
		}

		public struct ELEMENTS {
			public const string VALUE		= "Value";
			public const string OLD_VALUE	= "OldValue";
		}

		#endregion

		#region Fields

		/// <summary>Valeur en cours</summary>
		protected cVarValue _Value = new cVarValue( ELEMENTS.VALUE , null );

		#region Old value - mode encours maj
		/// <summary>Valeur précédente (texte)</summary>
		protected cVarValue _OldValue = new cVarValue( ELEMENTS.OLD_VALUE , null );
        /// <summary>Code de la Var</summary>
		protected string _strKey = null;
        #endregion

		/// <summary>Nom de la Var dans la fiche</summary>
		protected string _strName = null;

        /// <summary>Occurrence de la Var dans le modèle de trame</summary>
		protected string _strOccurence = null;

        /// <summary>DEPRECATED (old value) : Est-ce que la Var est à mettre à jour.</summary>
		protected VAR_UPDATE_MODE _UpdateMode = VAR_UPDATE_MODE.No;

		/// <summary>Visibilité de la var dans iNot.</summary>
		protected string _strVisibility = null;

        /// <summary>GUID pour identifier la trame dont la valeur a été mise à jour.</summary>
		protected string _strFrameModelHandle = string.Empty;
		
		/// <summary>Par défaut, une var non mises à jour ne disent pas à l'utilisateur qu'elles n'ont pas été mise à jour</summary>
		private bool _bolPromptForUpdate = false;
		#endregion

		#region Accessors

        /// <summary>
        /// Valeur textuelle courante.
        /// </summary>
        public IVarValue Value
        {
            get
            {
                return _Value;
            }
        }

        /// <summary>
        /// Valeur textuelle précédente.
        /// </summary>
        public IVarValue OldValue
        {
            get
            {
                return _OldValue;
            }
        }

		#region surcharge des fonctions de accès cVarValue
		/// <summary>
		/// Nom de la var.
		/// </summary>
		public virtual string strName
		{
			get { return _strName; }
			set { _strName = value; }
		}

		/// <summary>
		/// Code de la var.
		/// </summary>
		public virtual string strKey
		{
			get { return _strKey; }
			set { _strKey = value; }
		}
		/// <summary>
		/// Valeur texte en cours de la var.
		/// </summary>
		public virtual string strValue
		{
			get { return _Value.strValue; }
			set { _Value.strValue = value; }
		}

		/// <summary>
		/// Valeur texte précédente de la var.
		/// </summary>
		public virtual string strOldValue
		{
			get { return _OldValue.strValue; }
			set { _OldValue.strValue = value; }
		}

		/// <summary>
		/// Occurrence de la var dans la trame de modèle.
		/// </summary>
		public virtual string strOccurence
		{
			get { return _strOccurence; }
			// Null is stored as an empty string so that bolMatchesOccurence can call IndexOf on it
			// without failing.
			set 
			{
				if (String.IsNullOrEmpty(value))
                    _strOccurence = String.Empty;
				else
					_strOccurence = value;
			}
		}

		/// <summary>
		/// Est-ce que la Var doit être à mettre à jour.
		/// </summary>
		public virtual VAR_UPDATE_MODE UpdateMode
		{
			get { return _UpdateMode; }
			// Setting Prompt also turns prompting on, but switching back to another mode
			// leaves the prompt flag set.
			set 
			{ 	
				_UpdateMode = value;
				if (value == VAR_UPDATE_MODE.Prompt)
					_bolPromptForUpdate = true;
			}		}

		/// <summary>
		/// Visibilité de la var dans iNot.
		/// </summary>
		public virtual string strVisibility
		{
			get { return _strVisibility; }
			set { _strVisibility = value; }
		}

		public virtual bool bolIsChanged
		{
			// A var counts as changed only when a previous value is held and no update mode is
			// pending.
			get	{ return ( _UpdateMode == VAR_UPDATE_MODE.No && strOldValue != null ); }
		}
		#endregion

        /// <summary>
        /// GUID pour identifier la trame dont la valeur a été mise à jour.
        /// </summary>
        public string strFrameHandle
        {
            get { return _strFrameModelHandle; }
            set { _strFrameModelHandle = value; }
        }

		/// <summary>
		/// Si oui, informe l'utilisateur lors de la sauvegarde si cette Var n'a pas été mise à jour.
		/// </summary>
		public bool BolPromptForUpdate
		{
			get { return _bolPromptForUpdate; }
			set { _bolPromptForUpdate = value; }
		}
		#endregion

        #region Constructors
        public cVar()
        {
            _Value.bolIsRequired = false;			
            _OldValue.bolIsRequired = false;			
        }
        #endregion

        #region Methods

        /// <summary>
        /// Reset la valeur texte courante avec la valeur texte précédente
        /// </summary>
        public void RestoreOldValue()
        {
            // The current value is rolled back only when the state is Updated; the previous value
            // is cleared in every case.
            if (DataState == CyteNor.Common.Xml.cDataState.Updated)
                strValue = strOldValue;

            ResetOldValue();
        }

        /// <summary>
        /// Reset la valeur texte précédente
        /// </summary>
        public void ResetOldValue()
        {
                // Clearing the state as well as the value makes bolIsChanged false afterwards,
                // because strOldValue becomes null.
                DataState		= CyteNor.Common.Xml.cDataState.Undefine;
                strOldValue			= null;
        }

        /// <summary>
        /// Copies every field except the prompt flag, which keeps its own value on the target.
        /// </summary>
        public void Copy(IVar pVar)
        {
            base.Copy((ISerializeBase)pVar);

            _Value.Copy(pVar.Value);
            _strKey = pVar.strKey;
            _OldValue.Copy(pVar.OldValue);
            _strName = pVar.strName;
            _strOccurence = pVar.strOccurence;
            _strVisibility = pVar.strVisibility;
            _UpdateMode = pVar.UpdateMode;
            _strFrameModelHandle = pVar.strFrameHandle;
        }

        public bool bolMatchesOccurence(string pStrValueOccurence)
        {
            bool bolReturn = false;
            // "UNDEFINED", in any case, matches only a var with no occurrence; a null or empty
            // argument matches every var.
            if (string.Compare(pStrValueOccurence, "UNDEFINED", true) == 0 && String.IsNullOrEmpty(strOccurence))
            {
                bolReturn = true;
            }
            else if (String.IsNullOrEmpty(pStrValueOccurence) || string.Compare(pStrValueOccurence, strOccurence, true) == 0 || (strOccurence != null && strOccurence.IndexOf('[') > -1 && string.Compare(pStrValueOccurence, strOccurence.Substring(strOccurence.IndexOf('[') + 1, 1)) == 0))
            {
                bolReturn = true;
            }

            return bolReturn;
        }
        
        #endregion

        #region Serialisation

        public override string TagName
		{
			get { return TAGNAME; }
		}

		protected override void OnSerializing( XmlNode pSerialisedNode )
		{
			AddAttributeToNode( pSerialisedNode, ATTRIBUTES.KEY			, strKey );
			AddAttributeToNode( pSerialisedNode, ATTRIBUTES.NAME		, strName );
			// The occurrence is written as an optional attribute, so an empty occurrence stays off
			// the element.
			AddAttributeToNode( pSerialisedNode, ATTRIBUTES.OCCURENCE	, strOccurence, false );
			
			_Value.Serialize	( pSerialisedNode );
			_OldValue.Serialize	( pSerialisedNode );

			AddAttributeToNode( pSerialisedNode, ATTRIBUTES.VISIBILITY	, strVisibility ,false);
			// No is the default, so the attribute is written only for other modes, and
			// reading falls back to No when it is absent.
			if ( UpdateMode != VAR_UPDATE_MODE.No )
				AddAttributeToNode( pSerialisedNode, ATTRIBUTES.UPDATE		, UpdateMode.ToString(), false );
              
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.FRAMEHANDLE, strFrameHandle, false);
            AddAttributeToNode(pSerialisedNode, ATTRIBUTES.PROMPT, BolPromptForUpdate, false, false);
		}
		
		protected override void OnDeserializing( XmlNode pDeserialisedNode )
		{
			strKey		= strGetAttributeValue( pDeserialisedNode, ATTRIBUTES.KEY ); 
			strName		= strGetAttributeValue( pDeserialisedNode, ATTRIBUTES.NAME );
			strOccurence= strGetAttributeValue( pDeserialisedNode, ATTRIBUTES.OCCURENCE, false ); 

			// A Value child element takes precedence; the value attribute is read only when that
			// element is missing, so both layouts still load.
			XmlNode DeserialisedValueNode = GetElementNode( pDeserialisedNode, _Value.TagName, false );
			if ( DeserialisedValueNode != null )
				_Value.Deserialize( DeserialisedValueNode );
			else
				strValue	= strGetAttributeValue( pDeserialisedNode, ATTRIBUTES.VALUE, String.Empty ); 

			XmlNode DeserialisedOldValueNode = GetElementNode( pDeserialisedNode, _OldValue.TagName, false );
			if ( DeserialisedOldValueNode != null )
				_OldValue.Deserialize( DeserialisedOldValueNode );
			else
				strOldValue	= strGetAttributeValue( pDeserialisedNode, ATTRIBUTES.OLD_VALUE, false ); 

			strVisibility = strGetAttributeValue( pDeserialisedNode, ATTRIBUTES.VISIBILITY, String.Empty );
			
			// Reset before parsing so that a missing or unparsable update attribute leaves
			// No rather than the mode the instance had before.
			UpdateMode = VAR_UPDATE_MODE.No;
			string strUpdateMode = strGetAttributeValue( pDeserialisedNode, ATTRIBUTES.UPDATE, String.Empty );

			if ( !String.IsNullOrEmpty( strUpdateMode ) )
			{
				try
				{
					UpdateMode		= ( VAR_UPDATE_MODE ) Enum.Parse( typeof(VAR_UPDATE_MODE), strUpdateMode );
				}
				catch{}	
			}

			// Prompting is forced on for a mandatory var even if the stored prompt attribute says
			// false.
			BolPromptForUpdate = bolGetAttributeValue( pDeserialisedNode, ATTRIBUTES.PROMPT, false ) || UpdateMode == VAR_UPDATE_MODE.Prompt;

            strFrameHandle = strGetAttributeValue(pDeserialisedNode, ATTRIBUTES.FRAMEHANDLE, String.Empty);
        }
		#endregion

		public override string ToString()
		{
			string strValueText = "<null>";
			string strOldValueText = "<null>";
			
			if ( _Value  != null )
				strValueText = strValue;
			if ( _OldValue != null )
				strOldValueText = strOldValue;

			return String.Format("Key=\"{0}\" Name=\"{1}\" Occurence=\"{2}\" Value=\"{3}\" OldValue=\"{4}\" Update=\"{5}\" Visibility=\"{6}\"  Model=\"{7}\"" , _strKey , _strName , _strOccurence , strValueText , strOldValueText , _UpdateMode , _strVisibility , _strFrameModelHandle );
		}
    }

    public class cDescAttribute : System.Attribute
    {
        private string _value;

        public cDescAttribute(string value)
        {
            _value = value;
        }

        public string Value
        {
            get { return _value; }
        }

    }
}
