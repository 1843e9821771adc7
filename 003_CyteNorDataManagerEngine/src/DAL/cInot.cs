/*
 * Wraps a single customer object and maps it to an "iNot" XML element, with the customer as a
 * child element. Serialization hands the node straight to the customer. Deserialization always
 * builds a fresh cCustomer from the child found by cCustomer's tag. RestoreOldValues resets this
 * object's data state to Undefine before passing the restore on to the customer.
 */
using CyteNor.Common.Xml;
using System.Xml;
using CyteNor.Knowledge.DataManager;

namespace CyteNor.DataManager.Engine.DAL
{
    public class cInot : cSerializeBase, IInot
    {
        #region ctor
        public cInot()
        {
            _customer = new cCustomer();
        }
        #region ICustomerInot Members

        private ICustomer _customer;

        public ICustomer Customer
        {
            get { return _customer; }
            set { _customer = value; }
        }

        

        #endregion

        #endregion
        public void RestoreOldValues()
        {
            this.DataState = Common.Xml.cDataState.Undefine;

            this.Customer.RestoreOldValues();
        }
        #region Serialisation/Deserialisation

        public new const string TAGNAME = "iNot";
        public override string TagName
        {
            get { return TAGNAME; }
        }

        protected override void OnSerializing(System.Xml.XmlNode pSerialisedNode)
        {
            _customer.Serialize(pSerialisedNode);
        }

        protected override void OnDeserializing(System.Xml.XmlNode pDeserialisedNode)
        {
            _customer = new cCustomer();
            _customer.Deserialize(pDeserialisedNode.SelectSingleNode(cCustomer.TAGNAME));
        }

        #endregion

    }
}
