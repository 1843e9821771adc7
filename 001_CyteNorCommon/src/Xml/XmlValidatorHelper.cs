using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace CyteNor.Common.Xml
{
    /// <summary>
    /// A set of helper functions for validating Xml strings against Xsd schemas.
    /// </summary>
    public class XmlValidatorHelper
    {
        public string XsdUrlPath = string.Empty;

        /// <summary>
        /// A string to retain all validation error messages. This is a 
        /// static member so, use ErrorMessage= String.Empty; to clear.
        /// </summary>
        public static string ErrorMessage = string.Empty;

        /// <summary>
        /// A counter to hold the number of error messages. This is a 
        /// static member so, use ErrorsCount= 0 to clear.
        /// </summary>
        public static int ErrorsCount = 0;

        /// <summary>
        /// Validates an Xml string against the Xsd file given by its path.
        /// </summary>
        /// <param name="pXmlToValidate">The Xml string to validate</param>
        /// <param name="xsdFilePath">The path to the Xsd file</param>
        /// <param name="pStrResult">The validation error messages, if any</param>
        /// <returns>true if the Xml is valid</returns>
        public static bool Validate(string pXmlToValidate, string xsdFilePath, out string pStrResult)
        {
            pStrResult = "";
            // Null XML or an empty XSD path is rejected before the shared error state is reset. In
            // that case ErrorMessage still holds the previous run's text.
            if (pXmlToValidate == null || string.IsNullOrEmpty(xsdFilePath))
            {
                pStrResult= "bad parameters";
                return false;
            }

            // Clear any existing error messages.
            ErrorMessage = String.Empty;
            // ErrorMessage and ErrorsCount are static and shared by every call. Run only one
            // validation at a time in the process.
            ErrorsCount = 0;

            // Open the Xsd file for reading.
            XmlTextReader xsdReader =
                new XmlTextReader(xsdFilePath);
            // With a null resolver, the XSD's external references are not fetched.
            xsdReader.XmlResolver = null;
            try
            {
                // Read the Xsd.
                XmlSchema schema = XmlSchema.Read(xsdReader, null);

                // Create a text stream to the Xml that needs validating
                TextReader tr = new StringReader(pXmlToValidate);

                XmlReaderSettings setting = new XmlReaderSettings();
                setting.ValidationType = ValidationType.Schema;
                setting.Schemas.Add(schema);
                setting.ValidationEventHandler +=
                                  new ValidationEventHandler(setting_ValidationEventHandler);

                XmlReader xr = XmlReader.Create(tr, setting);
                // Schema errors arrive through the handler only while the document is read, so the
                // whole document must be read before ErrorsCount is checked.
                while (xr.Read()){ /* wait until reading completion */ }
            }
            catch (Exception ex)
            {
                // Failures such as an unreadable XSD or malformed XML also count as errors. Here
                // the Severity slot holds the inner exception instead of a severity.
                ErrorMessage += "***Validation error";
                ErrorMessage += string.Format("\tSeverity: {0}", ex.InnerException);
                ErrorMessage += string.Format("\tMessage: {0}\r\n", ex.Message);
                ErrorsCount++;
            }
            finally
            {
                if (xsdReader != null)
                    xsdReader.Close();
            }

            // Warnings also raise the count, so any handler event makes the result false.
            if (ErrorsCount > 0)
            {
                pStrResult = ErrorMessage;
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// setting_ValidationEventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        static void setting_ValidationEventHandler(object sender, ValidationEventArgs args)
        {
            ErrorMessage += "***Validation error";
            ErrorMessage += string.Format("\tSeverity: {0}", args.Severity);
            ErrorMessage += string.Format("\tMessage: {0}\r\n", args.Message);
            ErrorsCount++;
        }


    }
}
