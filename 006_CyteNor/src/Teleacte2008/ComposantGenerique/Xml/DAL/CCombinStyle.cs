using System;
using System.Xml.Serialization;
using CyteNor.Common.Exceptions;
using Microsoft.Win32;
using System.Windows.Forms;
using CyteNor.Common.ComposantGenerique;

namespace CyteNor.Teleacte2008.ComposantGenerique.Xml.DAL
{
	/// <summary>
	/// Style de paragraphe
	/// </summary>
	[Serializable()]
	[XmlType(Namespace = "http://teleactes.real.not/v2008l")]
	[XmlInclude(typeof(cBr))]
	[XmlInclude(typeof(cParagraphe))]
	[XmlInclude(typeof(cTable))]
	public abstract class cParagrapheStyleBase
	{
		protected cParagrapheStyleBase() { }

		/// <summary>
		/// Contrôle les données du XML
		/// </summary>
		/// <returns></returns>
		public abstract bool IsValid(ref cExceptionBase pExceptions);

	}

	/// <summary>
	/// Saut de ligne
	/// </summary>
	[Serializable()]
	[XmlType(Namespace = "http://teleactes.real.not/v2008l", TypeName = "br")]
	public class cBr : cParagrapheStyleBase
	{
		/// <summary>
		/// Aucun controle a faire pour les sauts de lignes
		/// </summary>
		/// <returns></returns>
		public override bool IsValid(ref cExceptionBase pExceptions)
		{
			return true;
		}
	}
}
