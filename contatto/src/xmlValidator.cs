/*
 * Checks an XML file against an XSD schema by reading it to the end through a validating reader.
 * Schema errors arrive through a callback that clears the valid flag, stores the message and shows
 * it; any exception, such as a missing file, also gives false with its message stored.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;

namespace contatto
{
    class XmlValidator
    {
        private Boolean isValid;
        private String validationError;

        public Boolean IsValid { get { return isValid; } }
        public String ValidationError { get { return validationError; } }

        public Boolean validateXml(string pathToXml, string pathToXsd)
        {
            try
            {
                
                // Reset first, so that a failure from an earlier call does not carry over.
                isValid = true;

                //declare the readersettings and provide different schemes for targetnamespaceto the reader in order to correctly validate a xml
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.Schemas.Add(null, pathToXsd);                  
                readerSettings.ValidationType = ValidationType.Schema;
                readerSettings.ValidationEventHandler += validationCallBack;              
                // The empty loop only drives the reader; validation happens as each node is read.
                using (XmlReader reader = XmlReader.Create(pathToXml, readerSettings))
                    while (reader.Read()) ;

                return isValid;
            }
            catch (Exception ex)
            {
                isValid = false;
                validationError = ex.Message;
                return false;
            }
        }

        private void validationCallBack(object sender, ValidationEventArgs e)
        {
            isValid = false;
            validationError = e.Message;
            MessageBox.Show(e.Message + " " + e.Severity.ToString());
        }
    }
}
