/*
 * Named string constants grouped by topic. Each struct only holds the fixed text codes of one
 * field: yes/no, destination, occupancy, registration letter, transfer nature, negotiation,
 * occupant, payment, situation, lease type, ownership type and garage use. The structs have no
 * fields or methods, so nothing is instantiated and callers read the constants directly, for
 * example JOUISSANCE.OCCUPE. Most values are lowercase hyphenated codes, but SITUATION and
 * TYPE_BAIL hold capitalised, accented labels. Any comparison against them must therefore match
 * case and accents exactly.
 */
namespace CyteNor.Immeuble.BAL
{
	/// <summary>
	/// Being const, every value here is compiled into the code that uses it, so changing a string
	/// only reaches other assemblies once they are rebuilt.
	/// </summary>
	public struct BOOL
	{
		#region Constantes

		/// <summary>
		/// Plain lowercase text, so an ordinal comparison with a value such as "Oui" does not
		/// match.
		/// </summary>
		public const string NON = "non";

		public const string OUI = "oui";

		#endregion

		#region Membres

		#endregion

		#region Méthodes

		#endregion
	}

	//-------------------------------------------------------------------------------------------------
	public struct DESTINATION
	{
		#region Constantes

		/// <summary>
		/// The stored code "invest" is shorter than the member name, so the text cannot be derived
		/// from the name; use the constant.
		/// </summary>
		public const string INVESTISSEMENT = "invest";

		public const string RESIDENCE_PRINCIPALE = "resprincipale";

		public const string RESIDENCE_SECONDAIRE = "ressecondaire";

		#endregion

		#region Membres

		#endregion

		#region Méthodes

		#endregion
	}

	//-------------------------------------------------------------------------------------------------
	public struct JOUISSANCE
	{
		#region Constantes

		public const string LIBRE = "libre";

		/// <summary>
		/// Contains an accented "é"; a value typed without the accent, such as "occupe", does not
		/// match OCCUPE.
		/// </summary>
		public const string OCCUPE = "occupé";

		/// <summary>
		/// Présence de locations saisies
		/// </summary>
		public const string OCCUPE_PARTIELLEMENT = "occupé-partiellement";

		#endregion

		#region Membres

		#endregion

		#region Méthodes

		#endregion
	}

	//-------------------------------------------------------------------------------------------------
	public struct LETTRE_ENLIASSEMENT
	{
		#region Constantes

		/// <summary>
		/// INSCRIPTION maps to the letter "D", not "I", so these letters cannot be derived from the
		/// member names.
		/// </summary>
		public const string INSCRIPTION = "D";

		public const string PUBLICATION = "P";

		public const string RADIATION = "R";

		#endregion

		#region Membres

		#endregion

		#region Méthodes

		#endregion
	}

	//-------------------------------------------------------------------------------------------------
	public struct NATURE_MUTATION
	{
		#region Constantes

		public const string ADJUDICATION_NOTARIALE = "adjudication-notariale";

		public const string ADJUDICATION_TRIBUNAL = "adjudication-tribunal";

		/// <summary>
		/// NATURE_MUTATION.AUTRE and PAYE.AUTRE share the text "autre", so the text alone does not
		/// tell which field a value belongs to.
		/// </summary>
		public const string AUTRE = "autre";

		public const string EXPROPRIATION_PREEMPTION = "expropriation-preemption";

		public const string LOCATION_VENTE = "location-vente";

		public const string VENTE_DOMAINES = "vente-domaines";

		public const string VENTE_GRE_A_GRE = "vente-gre-a-gre";

		#endregion

		#region Membres

		#endregion

		#region Méthodes

		#endregion
	}

	//-------------------------------------------------------------------------------------------------
	public struct NEGOCIATION
	{
		#region Constantes

		public const string NOTAIRE = "notaire";

		public const string PARTICULIER = "particulier";

		/// <summary>
		/// NEGOCIATION.PROFESSIONNEL and USAGE_GARAGE.PROFESSIONNEL hold the same text
		/// "professionnel".
		/// </summary>
		public const string PROFESSIONNEL = "professionnel";

		#endregion

		#region Membres

		#endregion

		#region Méthodes

		#endregion
	}

	//-------------------------------------------------------------------------------------------------
	public struct OCCUPATION
	{
		#region Constantes

		/// <summary>
		/// Accented like JOUISSANCE.OCCUPE; "acquereur" without the accent does not match.
		/// </summary>
		public const string ACQUEREUR = "acquéreur";

		public const string TIERS = "tiers";

		public const string VENDEUR = "vendeur";

		#endregion

		#region Membres

		#endregion

		#region Méthodes

		#endregion
	}

	//-------------------------------------------------------------------------------------------------
	public struct PAYE
	{
		#region Constantes

		public const string A_TERME = "a-terme";

		public const string AUTRE = "autre";

		public const string COMPTANT = "comptant";

		#endregion

		#region Membres

		#endregion

		#region Méthodes

		#endregion
	}

	//-------------------------------------------------------------------------------------------------
	public struct SITUATION
	{
		#region Constantes

		/// <summary>
		/// Capitalised, accented labels such as "Isolé", unlike the lowercase codes of most other
		/// structs.
		/// </summary>
		public const string ISOLE = "Isolé";

		public const string LOTISSEMENT = "Lotissement";

		public const string PERIPHERIQUE = "Périphérique";

		public const string URBAIN = "Urbain";

		#endregion

		#region Membres

		#endregion

		#region Méthodes

		#endregion
	}

	//-------------------------------------------------------------------------------------------------
	public struct TYPE_BAIL
	{
		#region Constantes

		public const string BAIL_VERBAL = "Bail verbal";

		/// <summary>
		/// Lease types are display labels with spaces and brackets. COMMERCIAL has no space before
		/// its bracket while PRECAIRE has one, and matching depends on that exact text.
		/// </summary>
		public const string COMMERCIAL = "Commercial(professionnel)";

		public const string COOPERATIVE = "Coopérative (parts)";

		public const string EXPLOITATION_AGRICOLE = "Exploitation agricole";

		public const string FERMAGE = "Fermage (bien rural)";

		public const string GAEC = "GAEC";

		public const string HABITATION_AUTRE = "Habitation (autre)";

		public const string HABITATION_LOI_48 = "Habitation (loi 48)";

		public const string METAYAGE = "Métayage (bien rural)";

		public const string PRECAIRE = "Précaire (professionnel)";

		public const string VIGNIFIE_A_LA_PROPRIETE = "Vignifié à la propriété";

		#endregion

		#region Membres

		#endregion

		#region Méthodes

		#endregion
	}

	//-------------------------------------------------------------------------------------------------
	public struct TYPE_PROPRIETE
	{
		#region Constantes

		/// <summary>
		/// Same three names as the eTypePropriete enum; these constants are their lowercase text
		/// forms.
		/// </summary>
		public const string NUE = "nue";

		public const string PLEINE = "pleine";

		public const string USUFRUIT = "usufruit";

		#endregion

		#region Membres

		#endregion

		#region Méthodes

		#endregion
	}

	//-------------------------------------------------------------------------------------------------
	public struct USAGE_GARAGE
	{
		#region Constantes

		public const string HABITATION = "habitation";

		public const string PROFESSIONNEL = "professionnel";

		#endregion

		#region Membres

		#endregion

		#region Méthodes

		#endregion
	}
}
