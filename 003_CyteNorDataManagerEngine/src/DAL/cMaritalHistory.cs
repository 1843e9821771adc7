/*
 * Holds a list of marital history events and maps it to and from XML, with each event stored as an
 * "Evenement" child element. It also forwards the data-versioning calls to every event. In those
 * calls the history's own DataState is set to Undefine.
 */
using System.Collections.Generic;
using System.Xml;
using CyteNor.Common.Xml;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.DAL
{
    public class cMaritalHistory : cSerializeBase, IMaritalHistory
    {
        public const string TAGNAME = "HistoriqueMarital";

        private List<IMaritalHistoryEvent> _colMaritalHistoryEvent = new List<IMaritalHistoryEvent>();
        public List<IMaritalHistoryEvent> colMaritalHistoryEvent
        {
            get { return _colMaritalHistoryEvent; }
            set { _colMaritalHistoryEvent = value; }
        }

        public override string TagName { get { return TAGNAME; } }

        #region Serialization
        protected override void OnSerializing(XmlNode pSerialisedNode)
        {
            // The loop variable is typed cMaritalHistoryEvent, so every item in the list must be
            // that class. Any other IMaritalHistoryEvent implementation makes the cast throw
            // InvalidCastException.
            foreach (cMaritalHistoryEvent evt in _colMaritalHistoryEvent)
            {
                evt.Serialize(pSerialisedNode);
            }
        }

        protected override void OnDeserializing(XmlNode pDeserialisedNode)
        {
            // Found events are appended to the existing list rather than replacing it, so a second
            // deserialization adds them again.
            XmlNodeList nodes = pDeserialisedNode.SelectNodes("Evenement");
            foreach (XmlNode node in nodes)
            {
                cMaritalHistoryEvent evt = new cMaritalHistoryEvent();
                evt.Deserialize(node);
                _colMaritalHistoryEvent.Add(evt);
            }
        }
        #endregion

        #region Data versioning
        public void ResetOldValues()
        {
            DataState = cDataState.Undefine;
            foreach (cMaritalHistoryEvent evt in colMaritalHistoryEvent)
            {
                evt.ResetOldValues();
            }
        }

        public void RestoreOldValues()
        {
            DataState = cDataState.Undefine;
            // Events with DataState Added are removed before the loop, so newly added events are
            // dropped rather than restored, and only the remaining events get RestoreOldValues.
            colMaritalHistoryEvent.RemoveAll(evt => ((ISerializeBase)evt).DataState == cDataState.Added);
            foreach (IMaritalHistoryEvent evt in colMaritalHistoryEvent)
            {
                evt.RestoreOldValues();
            }
        }
        #endregion
    }
}
