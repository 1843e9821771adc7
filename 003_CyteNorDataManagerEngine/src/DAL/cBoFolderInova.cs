/*
 * Serializes a case as an "iNova" XML element that has an optional version attribute and one
 * "iNot" child, which the iNot object writes and reads itself. The class also resets or rolls back
 * change tracking across the case: common vars, persons and biens reached through
 * iNot.Customer.Folder.
 */
using System;
using System.Xml;


using CyteNor.Knowledge;
using CyteNor.Knowledge.DataManager;
using CyteNor.Common.Xml;

using CyteNor.Immeuble.DAL;

namespace CyteNor.DataManager.Engine.DAL
{
	public class cBoFolderInova: cSerializeBase, IBoFolderInova
	{
		#region CONST_UPDATE
		/// <summary>
		/// The element name that the TagName override returns for serialization.
		/// </summary>
		public const string TAGNAME = "iNova";
		#endregion

		#region Fields
		private const string ATTRIBUTE_VERSION = "version";
		private IInot	_iNot;
		private string _strVersion;
		/// <summary>
		/// Starts at -1, and neither serialization method writes or reads it.
		/// </summary>
		protected int _I32SubFolderID = -1;
		#endregion

		#region Properties

        /// <summary>
        /// Propriété de la balise 'iNot'.
        /// </summary>
        public IInot iNot
        {
            get { return _iNot; }
            set { _iNot = value; }
        }

		/// <summary>
		/// Identifiant du sous dossier dans le cas d'une Lgi.
		/// </summary>
		public int I32SubFolderID
		{
			get { return _I32SubFolderID; }
			set { _I32SubFolderID = value; }
		}

		/// <summary>
		/// Version du BoFolder.
		/// </summary>
        public string strVersion
        {
            get { return _strVersion; }
            set { _strVersion = value; }
        }

		#endregion

		#region constructors
		public cBoFolderInova()
		{
			// Creates iNot at construction, so Serialize and the reset methods have an object to
			// call on even before anything is deserialized.
			_iNot = new cInot();
		}
		#endregion

        #region Serialisation

        public override string TagName
        {
            get { return TAGNAME; }
        }

        protected override void OnSerializing( XmlNode pSerialisedNode )
        {
            // The version attribute is written only when it is non-empty, so a null or empty
            // version leaves no attribute.
            if ( !String.IsNullOrEmpty(_strVersion) )
				AddAttributeToNode( pSerialisedNode, ATTRIBUTE_VERSION, _strVersion );

            ((ISerializeBase)_iNot).Serialize( pSerialisedNode );
        }

        protected override void OnDeserializing( XmlNode pDeserialisedNode )
        {
            // When the attribute is absent, _strVersion keeps whatever value it held before.
            if ( bolAttributeExist( pDeserialisedNode, ATTRIBUTE_VERSION ) )
				_strVersion = strGetAttributeValue( pDeserialisedNode, ATTRIBUTE_VERSION );

            // A new cInot replaces the previous one before reading, so nothing from an earlier
            // iNot carries into the deserialized case.
            _iNot = new cInot();
            ((ISerializeBase)_iNot).Deserialize( pDeserialisedNode.SelectSingleNode( "iNot" ) );
        }
        #endregion

		/// <summary>
		/// Marks the whole case as unmodified: common vars, persons and properties lose their
		/// previous values and persons are set to No.
		/// </summary>
		public void ResetOldValuesVarsDatas()
		{
			// This chain expects iNot, Customer and Folder all to be set.
			IFolder folder = iNot.Customer.Folder;

			DataState = cDataState.Undefine;
			((ISerializeBase)folder.CustomerFolderCommon).DataState = cDataState.Undefine;
			folder.CustomerFolderCommon.Vars.ResetOldValues();
			folder.BolAllowApplicationDataUpdate = true;
			foreach ( IPerson person in folder.Persons )
			{
				person.ResetOldValues();
				person.SetDataUpdate( VAR_UPDATE_MODE.No );
			}

			// Biens get their state and their vars reset. Unlike persons, they receive no
			// SetDataUpdate call.
			foreach ( IBien bien in folder.Biens )
			{
				((ISerializeBase)bien).DataState = cDataState.Undefine;
				bien.Vars.ResetOldValues();
			}
		}

        public void RestoreOldValues()
        {
            // Only this object's state is set here; rolling values back is left to iNot.
            DataState = cDataState.Undefine;
            _iNot.RestoreOldValues();
        }
	}
}
