/*
 * Tests the XML serialization base classes through a small item and list defined here. cItem
 * writes its fields as attributes in OnSerializing and reads them back in OnDeserializing, using
 * the same names and precision. cItems receives two delegates: one copies an item, the other
 * builds an item from a node. The tests cover a list round trip with its data state, error
 * reporting on bad nodes, XSD validation, and the factory singletons.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using CyteNor.Common.Core;
using CyteNor.Common.Xml;
using Xunit;

namespace CyteNor.Tests.Common
{
    public class cSerializeBaseTests
    {
        // The parts that serialize their data derive from these two classes the same way.
        private class cItem : cSerializeBase, IComparable<cItem>
        {
            public string strName;
            public decimal decAmount;
            public DateTime dteDate;
            /// <summary>
            /// Nullable, so a missing count can be told apart from zero. A null value is written as
            /// an empty attribute.
            /// </summary>
            public int? ni32Count;

            public override string TagName { get { return "item"; } }

            protected override void OnSerializing(XmlNode pNode)
            {
                AddAttributeToNode(pNode, "name", strName);
                // Two decimals: 2.345 is written as 2.35, and the same precision is used on
                // reading.
                AddAttributeToNode(pNode, "amount", decAmount, 2);
                // A default date is left out: the second item in the expected XML has no date
                // attribute.
                AddAttributeToNode(pNode, "date", dteDate, false, false);
                AddAttributeToNode(pNode, "count", ni32Count);
            }

            protected override void OnDeserializing(XmlNode pNode)
            {
                strName = strGetAttributeValue(pNode, "name");
                decAmount = decGetAttributeValue(pNode, "amount", 2);
                dteDate = dteGetAttributeValue(pNode, "date", false);
                ni32Count = ni32GetAttributeValue(pNode, "count");
            }

            /// <summary>
            /// Orders by name with the culture-sensitive string.Compare.
            /// </summary>
            public int CompareTo(cItem pOther)
            {
                return string.Compare(strName, pOther.strName);
            }
        }

        private class cItems : cSerializedList<cItem>
        {
            /// <summary>
            /// The first delegate copies an item field by field. The second builds an item from a
            /// child node through its own Deserialize.
            /// </summary>
            public cItems()
                : base(p => new cItem { strName = p.strName, decAmount = p.decAmount, dteDate = p.dteDate, ni32Count = p.ni32Count },
                       n => { cItem item = new cItem(); item.Deserialize(n); return item; }) { }

            public override string TagName { get { return "items"; } }

            /// <summary>
            /// Must equal cItem.TagName, since an item refuses a node with any other name.
            /// </summary>
            protected override string _strItemTagName { get { return "item"; } }
        }

        [Fact]
        public void ListRoundTripsThroughXml()
        {
            cItems items = new cItems();
            // The amount keeps three decimals in memory but goes out as 2.35, which is why the
            // copy reads back 2.35.
            items.Add(new cItem { strName = "Lot A", decAmount = 2.345m, dteDate = new DateTime(2008, 5, 7), ni32Count = 3 });
            items.Add(new cItem { strName = "B" });
            // The list's data state is written as the dataState attribute and restored on reading.
            items.DataState = cDataState.Updated;
            XmlDocument doc = new XmlDocument();
            items.Serialize(doc);
            // Values are stored as encoded names: a space or a leading digit is escaped.
            Assert.Equal("<items dataState=\"Updated\"><item name=\"Lot_x0020_A\" amount=\"_x0032_.35\" date=\"_x0032_008-05-07\" count=\"_x0033_\" />"
                + "<item name=\"B\" amount=\"_x0030_.00\" count=\"\" /></items>", doc.OuterXml);

            cItems copy = new cItems();
            Assert.True(copy.Deserialize(doc.DocumentElement));
            Assert.Equal(cDataState.Updated, copy.DataState);
            // Equals compares the list contents, not the instances.
            Assert.True(copy.Equals(items));
            Assert.Equal(2.35m, copy[0].decAmount);
            Assert.Equal(new DateTime(2008, 5, 7), copy[0].dteDate);
            Assert.Null(copy[1].ni32Count);
            // Reading past the end returns null rather than throwing.
            Assert.Null(copy[2]);
        }

        [Fact]
        public void BadXmlIsReported()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<root><item name=\"A\" amount=\"abc\" count=\"1\"/></root>");
            cItem item = new cItem();
            // Errors is static and shared by all instances, so it is cleared to hold only this
            // test's two messages.
            cSerializeBase.Errors.Clear();
            // The root node is not an item, so a schema exception is thrown and its message
            // logged.
            Assert.Throws<XmlSchemaException>(() => item.Deserialize(doc.DocumentElement));
            // The child is an item, but "abc" fails decimal parsing, so an ArithmeticException is
            // thrown.
            Assert.Throws<ArithmeticException>(() => item.Deserialize(doc.DocumentElement.FirstChild));
            Assert.Equal(new[] { "Node <root> is not a <item>", "Bad decimal format : abc" }, cSerializeBase.Errors);
            // With false as the second argument, the failure is reported as a false result instead
            // of an exception.
            Assert.False(item.Deserialize(doc.DocumentElement, false));
        }

        [Fact]
        public void XmlIsValidatedAgainstAnXsd()
        {
            string strXsd = Path.GetTempFileName();
            File.WriteAllText(strXsd, "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"a\" type=\"xs:int\"/></xs:schema>");
            string strResult;
            Assert.True(XmlValidatorHelper.Validate("<a>5</a>", strXsd, out strResult));
            // "x" is not an xs:int, so validation fails and strResult carries the error text.
            Assert.False(XmlValidatorHelper.Validate("<a>x</a>", strXsd, out strResult));
            Assert.StartsWith("***Validation error\tSeverity: Error", strResult);
            Assert.False(XmlValidatorHelper.Validate("<a>", strXsd, out strResult));
            Assert.Equal(1, XmlValidatorHelper.ErrorsCount);
            // An empty XSD path is refused before any validation runs.
            Assert.False(XmlValidatorHelper.Validate("<a>5</a>", "", out strResult));
            Assert.Equal("bad parameters", strResult);
        }

        [Fact]
        public void FactoriesInstallThemselves()
        {
            // Current is static and shared across tests, so it is saved here and put back in
            // finally.
            cAppBoFolderFactoryBase previous = cAppBoFolderFactoryBase.Current;
            try
            {
                // Each CreateInsance call makes its factory the new Current.
                cSingleUserAppBoFolderFactory.CreateInsance();
                Assert.IsType<cSingleUserAppBoFolderFactory>(cAppBoFolderFactoryBase.Current);
                cWebMultiUserAppBoFolderFactory.CreateInsance();
                Assert.IsType<cWebMultiUserAppBoFolderFactory>(cAppBoFolderFactoryBase.Current);
                Assert.Null(cApplicationBoFolderBase.Current);
                // Without an application, the stylesheet lookups log the failure and give null.
                Assert.Null(XSLManager.GetXslFile(XslFile.COMMON_RemoveNameSpace));
                Assert.Null(XSLManager.GetXslStream(XslFile.COMMON_XmlDefault));
            }
            finally
            {
                cAppBoFolderFactoryBase.Current = previous;
            }
        }
    }
}
