/*
 * Models one event as a collection of vars and maps it to an "Evenement" XML element, handing both
 * serialization directions to the var collection. AddCommonVar builds a new cVar from a name, key
 * and value and appends it without checking for an existing var with the same name or key. The
 * reset and restore methods set this object's data state to Undefine, then pass the call on to the
 * collection, which applies it to each var.
 */
using System.Xml;
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.DAL
{
    public class cMaritalHistoryEvent : cSerializeBase, IMaritalHistoryEvent
    {
        #region Deseriliazation

        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            _Vars.SerializeIn(pSerialisedNode);
        }        

        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            // With the default cVarCollection, existing vars are cleared first, so the element's
            // vars replace the collection rather than extend it.
            _Vars.DeserializeFrom(pDeserialisedNode);             
        }

        public new const string TAGNAME = "Evenement";
        public override string TagName
        {
            get { return TAGNAME; }
        }
        #endregion

        #region Variables Members

        public IVarCollection Vars
        {
            get { return _Vars; }
            set { _Vars = value; }
        }
        public IVar AddCommonVar(string pStrName, string pStrKey, string pStrNewValue)
        {

            cVar varCurrent = new cVar();
            varCurrent.strName = pStrName;
            varCurrent.strValue = pStrNewValue;
            varCurrent.strKey = pStrKey;
            _Vars.Add(varCurrent);
            return varCurrent;

        }
        private IVarCollection _Vars = new cVarCollection();

        #endregion

        #region Restore
        public void ResetOldValues()
        {
            this.DataState = Common.Xml.cDataState.Undefine;

            this.Vars.ResetOldValues();
        }

        public void RestoreOldValues()
        {
            this.DataState = Common.Xml.cDataState.Undefine;

            this.Vars.RestoreOldValues();
        }
        #endregion
    }
}
