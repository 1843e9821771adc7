using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Les informations générales relatives à un assembly dépendent de l'ensemble des attributs
// suivants. Changez ces attributs pour modifier les informations
// associées à un assembly.
[assembly: AssemblyTitle("CyteNor.Immeuble")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Société Exemple")]
[assembly: AssemblyProduct("CyteNor.Immeuble")]
[assembly: AssemblyCopyright("Copyright © 2006-2012")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// L'affectation de la valeur false à ComVisible rend les types invisibles dans cet assemblage
// aux composants COM. Si vous avez besoin d'accéder à un type dans cet assemblage à partir de
// COM, affectez la valeur true à l'attribut ComVisible sur ce type.
[assembly: ComVisible(false)]

// Le GUID suivant est pour l'ID de la typelib si ce projet est exposé à COM
[assembly: Guid("3dd627aa-0ccc-426c-9714-3d3107fc2cb5")]

// Les informations de version pour un assembly se composent des quatre valeurs suivantes :
//
//      Version principale
//      Version secondaire 
//      Numéro de build
//      Révision
//
[assembly: AssemblyVersion("2.0.0.0")]
[assembly: AssemblyFileVersion("2.0.0.0")]
