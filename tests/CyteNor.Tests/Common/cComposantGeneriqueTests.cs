/*
 * Tests the field classes of the generic component library. A field exposes its value in a display
 * form and an XML form, and IsValid appends a child exception to the cExceptionBase passed by ref
 * when the value fails. Each test keeps one error root, so later assertions read the collected
 * errors by index or as the numbered list built by GetNumberedListOfExceptionDescriptions. That
 * method advances a counter passed by ref as it numbers the list. The tests cover string checks,
 * priority filtering, numeric padding and clamping, decimal formatting, date bounds and enum label
 * lookup in turn.
 */
using System;
using CyteNor.Common.ComposantGenerique;
using CyteNor.Common.ComposantGenerique.Exceptions;
using CyteNor.Common.ComposantGenerique.Xml.DAL;
using CyteNor.Common.Exceptions;
using Xunit;

namespace CyteNor.Tests.Common
{
    public class cComposantGeneriqueTests
    {
        /// <summary>
        /// A two-member enum used only as the type argument of cStringEnum.
        /// </summary>
        private enum eEtat { Actif, Bloque }

        [Fact]
        public void StringFieldsListTheirErrors()
        {
            // This root collects every failed field. Only its children appear in the numbered list
            // at the end of the test.
            cExceptionBase errors = new cStringBaseException(0);
            // The last argument, true, makes an empty value fail. A value over 5 characters fails
            // too, as the second message states. Left empty, the field's XML value is the empty
            // string.
            cStringMin_Max nom = new cStringMin_Max(1, 5, 10, true);
            Assert.False(nom.IsValid(ref errors, "Nom"));
            Assert.Equal(string.Empty, nom.strXmlValue);
            nom.strValue = "ABCDEFG";
            Assert.False(nom.IsValid(ref errors, "Nom"));
            // Five characters, counting the leading space, still pass.
            nom.strValue = " Jean";
            Assert.True(nom.IsValid(ref errors, "Nom"));

            // This field is not required, so empty is valid. Its XML value is then null, not empty
            // as for the required field above.
            cAlphaNumeric code = new cAlphaNumeric(2, 2, 11, false);
            Assert.True(code.IsValid(ref errors, "Code"));
            Assert.Null(code.strXmlValue);
            // An accented letter fails the alphanumeric check and gives the third message.
            code.strValue = "é1";
            Assert.False(code.IsValid(ref errors, "Code"));
            // This variant also refuses a value that contains a space, with the same wording as
            // the accented code.
            cStringSEMin_Max reference = new cStringSEMin_Max(0, 10, 12);
            reference.strValue = "A B";
            Assert.False(reference.IsValid(ref errors, "Référence"));

            // Truncation cuts the assigned value to 3 characters, while OriginalValue keeps the
            // full text. The field stays valid, so it adds no error to the list.
            cAutoTruncatedStringMin_Max ville = new cAutoTruncatedStringMin_Max(0, 3, 13);
            Assert.Null(ville.Value);
            ville.Value = "PARIS";
            Assert.Equal("PAR", ville.Value);
            Assert.Equal("PARIS", ville.OriginalValue);
            Assert.True(ville.IsValid(ref errors, "Ville"));

            // The counter starts at 0 and ends at the number of items written, here 4. Each item
            // ends with a blank line (CRLF CRLF).
            int i32Number = 0;
            Assert.Equal("1°) Nom : La valeur doit obligatoirement être spécifiée.\r\n\r\n"
                + "2°) Nom : La valeur doit comporter au plus 5 caractères.\r\n\r\n"
                + "3°) Code : La valeur doit obligatoirement être spécifiée sans caractères spéciaux ou accentués\r\n\r\n"
                + "4°) Référence : La valeur doit obligatoirement être spécifiée sans caractères spéciaux ou accentués\r\n\r\n",
                errors.GetNumberedListOfExceptionDescriptions(ref i32Number));
            Assert.Equal(4, i32Number);
        }

        [Fact]
        public void ErrorTreeIsFilteredByPriority()
        {
            // Only the Information leaf sets a priority, yet the root reports Error. ToString
            // joins every description in the tree, the group's included, with carriage returns.
            cExceptionBase root = new cStringBaseException(0);
            cExceptionBase group = new cStringBaseException(1, "Groupe");
            group.LstChildrenException.Add(new cStringBaseException(2, "Grave"));
            root.LstChildrenException.Add(group);
            root.LstChildrenException.Add(new cStringBaseException(3, "Info", Exception_Priority.Information));
            Assert.Equal(Exception_Priority.Error, root.Priority);
            Assert.Equal("Groupe\rGrave\rInfo", root.ToString());
            int i32Number = 0;
            // Filtered by Error, only the leaf is numbered. The group node that holds children is
            // left out of the numbered list.
            Assert.Equal("1°) Grave\r\n\r\n", root.GetNumberedListOfExceptionDescriptions(ref i32Number, Exception_Priority.Error));
            // The counter carries over from the previous call, so numbering resumes at 2.
            Assert.Equal("2°) Info (Avertissement)\r\n\r\n", root.GetNumberedListOfExceptionDescriptions(ref i32Number, Exception_Priority.Information));
            // Unfiltered, only the Information leaf is marked as a warning.
            Assert.Equal("3°) Grave\r\n\r\n4°) Info (Avertissement)\r\n\r\n", root.GetNumberedListOfExceptionDescriptions(ref i32Number));
        }

        [Fact]
        public void NumericFieldsAreChecked()
        {
            cExceptionBase errors = new cNumeriqueException(0);
            // The XML form pads 42 with leading zeros to five digits.
            cNumerique crpcen = new cNumerique(5, 20, true);
            crpcen.strValue = "42";
            Assert.Equal("00042", crpcen.strValueForXml);
            Assert.True(crpcen.IsValid(ref errors, "CRPCEN"));
            // A negative value fails. The recorded message names both the digit limit and the
            // positive-integer rule.
            crpcen.strValue = "-1";
            Assert.False(crpcen.IsValid(ref errors, "CRPCEN"));

            // The five-argument constructor keeps the positive-integer mode, which refuses 0.
            cNumerique lots = new cNumerique(1, 3, 21, false, true);
            lots.strValue = "0";
            Assert.False(lots.IsValid(ref errors, "Lots"));
            // Truncation keeps the first 4 of the 6 zeros. The result is still zero, so it fails
            // the positive rule and gives the third recorded error.
            cAutoTruncatedNumeric nombre = new cAutoTruncatedNumeric(1, 4, 22, false, true);
            nombre.Value = "000000";
            Assert.Equal("000000", nombre.OriginalValue);
            Assert.Equal("0000", nombre.Value);
            Assert.False(nombre.IsValid(ref errors, "Nombre"));

            // A value the field refuses, 14 here, comes out as 1 in the XML form. A valid value
            // loses its leading space and zero. This field is never validated, so it adds no error
            // to the count.
            cNumeriqueDelimite mois = new cNumeriqueDelimite(1, 2, 23, false, 0, 13, 1);
            mois.strValue = "14";
            Assert.Equal("1", mois.strValueForXml);
            mois.strValue = " 07";
            Assert.Equal("7", mois.strValueForXml);

            Assert.Equal("CRPCEN: La valeur doit être spécifiée avec au plus 5 chiffre(s), et doit être un entier positif.", errors.LstChildrenException[0].strDescription);
            Assert.Equal("Lots: La valeur doit être supérieur à 0.", errors.LstChildrenException[1].strDescription);
            Assert.Equal(3, errors.LstChildrenException.Count);
        }

        [Fact]
        public void DecimalFieldsAreChecked()
        {
            cExceptionBase errors = new cDecimalBaseException(0);
            // The XML form always shows four decimals. Unparsable text later leaves the previous
            // 1.5 in place, as the cast shows.
            cDecimalBase taux = new cDecimalBase(3, 4, 30, true);
            taux.ValueForXml = "1.5";
            Assert.Equal("1.5000", taux.ValueForXml);
            Assert.True(taux.IsValid(ref errors, "Taux"));
            taux.ValueForXml = "n/a";
            Assert.Equal(1.5m, (decimal)taux);
            // Setting dValue directly skips text parsing. 12345.1 has more than 3 integer digits,
            // and the message prints the value with four decimals.
            taux.dValue = 12345.1m;
            Assert.False(taux.IsValid(ref errors, "Taux"));
            Assert.Equal("La valeur '12345.1000' de l'attribut 'Taux' doit être spécifiée avec au plus '3' chiffre(s) et '4' décimales.", errors.LstChildrenException[0].strDescription);

            // This field is not required, so with no value its XML form is null. An assigned value
            // comes out with two decimals, cut rather than rounded: 1.2399 gives 1.23.
            cDecimalBase montant = new cDecimalBase(5, 31, false, true);
            Assert.Null(montant.ValueForXml);
            montant.dValue = 1.2399m;
            Assert.Equal("1.23", montant.ValueForXml);
        }

        [Fact]
        public void DatesAreChecked()
        {
            // The error root starts null. The first failing IsValid must create it, because the
            // end of the test reads its children.
            cExceptionBase errors = null;
            // DateTime.MinValue counts as no date, so the required check gives the first message.
            cDateTimeFormat acte = new cDateTimeFormat(DateTime.MinValue, 40, true);
            Assert.False(acte.IsValid(ref errors, "Date de l'acte"));
            // The next assignment overwrites this one straight away. The line only requires that
            // an impossible date does not throw.
            acte.DateValueForXml = "2008-02-30";
            // A date before the lower bound gives the second message.
            acte.DateValueForXml = "1800-12-31";
            Assert.False(acte.IsValid(ref errors, "Date de l'acte"));
            acte.DateValueForXml = "2008-05-07";
            Assert.True(acte.IsValid(ref errors, "Date de l'acte"));
            Assert.Equal("2008-05-07", acte.DateValueForXml);
            Assert.Equal("Vous n'avez pas spécifié la date de l'acte.", errors.LstChildrenException[0].strDescription);
            Assert.StartsWith("La date de l'acte doit être comprise entre le 01/01/1801 et le ", errors.LstChildrenException[1].strDescription);

            // IsValid is called with a null label because the birth-date messages carry their own
            // wording.
            cDateNaissance naissance = new cDateNaissance(41, true);
            Assert.False(naissance.IsValid(ref errors, null));
            naissance.strValue = "07/05/1992";
            Assert.Equal("1992-05-07", naissance.strValueForXml);
            // A year-month XML value is displayed as MM/yyyy, and GetDateValid resolves it to the
            // first day of that month.
            naissance.strValueForXml = "1992-05";
            Assert.Equal("05/1992", naissance.strValue);
            Assert.Equal(new DateTime(1992, 5, 1), naissance.GetDateValid());
            // Text that does not parse is ignored, and the previous value stays.
            naissance.strValue = "199213";
            Assert.Equal("05/1992", naissance.strValue);
            // A year on its own is a valid birth date.
            naissance.strValue = "1992";
            Assert.True(naissance.IsValid(ref errors, null));
            // A year later than today fails and gives the fourth message.
            naissance.strValue = "2999";
            Assert.False(naissance.IsValid(ref errors, null));
            Assert.Equal("Date de naissance : la date n'est pas renseignée.", errors.LstChildrenException[2].strDescription);
            Assert.Equal("Date de naissance : la date de naissance ne peut pas être ultérieure à la date du jour.", errors.LstChildrenException[3].strDescription);
        }

        [Fact]
        public void EnumLabelsAreLookedUp()
        {
            // The arguments alternate between an enum value and its label.
            cStringEnum<eEtat> etats = new cStringEnum<eEtat>(eEtat.Actif, "Actif", eEtat.Bloque, "Bloqué");
            // true as the second argument lets a differently cased label match.
            Assert.Equal(eEtat.Bloque, etats.FromString("bloqué", true));
            Assert.Equal("Bloqué", etats.ToString(eEtat.Bloque));
            // An unknown label returns the default passed in. With no default, an empty label
            // throws a plain Exception.
            Assert.Equal(eEtat.Actif, etats.FromString("Inconnu", eEtat.Actif));
            Assert.Throws<Exception>(() => etats.FromString(""));
        }
    }
}
