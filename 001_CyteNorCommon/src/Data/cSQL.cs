/*
 * Supplies static building blocks for writing SQL text by string concatenation. These are keyword
 * and operator constants padded with spaces, plus helpers that bracket expressions, quote literals
 * by doubling single quotes, and join values with separators. The comparison, LIKE, IN and join
 * builders are layered on a few primitives: BetweenBracket/BetweenBracketEx for parentheses, and
 * AddQuotes, which relies on strDoubleQuoteString and ReplaceInString. Value lists for IN are
 * assembled by AddStringToSqlSequence, which avoids doubled separators. The class holds no state,
 * cannot be instantiated directly, and all its fields and methods are static.
 */
using System;
using System.Text;
using System.Data;
namespace CyteNor.Common.Data
{
	public abstract class cSQL
	{
        /// <summary>
        /// Declared const, unlike the fields below, so their values are compiled into each calling
        /// assembly; changing one needs those callers rebuilt.
        /// </summary>
        public const string QUOTE = "'";
		public const string SPACE_SEPARATOR = " ";
		public const string CONCAT_OPERATOR = "+";

		/// <summary>
		/// Both separators are trimmed to "," when passed to AddStringToSqlSequence, so IN lists
		/// come out as "1,2,3" without spaces.
		/// </summary>
		public static readonly string SEPARATOR = ", ";
		public static readonly string GROUP_VALUE_SEPARATOR = ", ";

		public static readonly string UNDERSCORE = "_";
		public static readonly string NAME_SEPARATOR = ".";
		public static readonly string TBNAME_ALIAS_SEPARATOR = " ";
		public static readonly string SETNOCOUNTON = "SET NOCOUNT ON ";
		public static readonly string SETNOCOUNTOFF = " SET NOCOUNT OFF";

		/// <summary>
		/// Keyword and operator strings carry their own spacing so they can be concatenated
		/// directly: SELECT + "a" + FROM + "t" gives "SELECT a FROM t".
		/// </summary>
		public static readonly string DBO = "dbo";
	    public static readonly string SELECT = "SELECT ";
		public static readonly string UPDATE = "UPDATE ";
		public static readonly string INSERT_INTO = "INSERT INTO ";
		public static readonly string DELETE = "DELETE FROM ";
	    public static readonly string TRUNCATE = "TRUNCATE ";

		public static readonly string ALL = " * ";

		public static readonly string TOP = " TOP ";
        /// <summary>
        /// Static readonly fields initialize in textual order, so TOP must stay declared above this
        /// line; otherwise TOP would still be null here and the result would be just "{0} ". The
        /// {0} placeholder is meant for string.Format.
        /// </summary>
        public static readonly string TOP_To_Format = TOP + "{0} ";

		public static readonly string FROM = " FROM ";
        public static readonly string AS = " AS ";
        public static readonly string CONCAT = " + "; 

		public static readonly string WHERE = " WHERE ";
		public static readonly string AND = " AND ";
		public static readonly string OR = " OR ";

		public static readonly string JOIN = " = ";
		/// <summary>
		/// The *= and =* forms are the non-ANSI outer-join operators written in a WHERE clause;
		/// JOINT_Left_With and JOINT_Right_With place them between two column names.
		/// </summary>
		public static readonly string JOIN_LEFT = " *= ";
		public static readonly string JOIN_RIGHT = " =* ";
        
        public static readonly string INNER_JOIN = " INNER JOIN ";
        public static readonly string LEFT_OUTER_JOIN = " LEFT OUTER JOIN ";

        public static readonly string ON = " ON ";

		public static readonly string STAR = "*";
		public static readonly string EQUAL = " = ";
		public static readonly string INF = " < ";
		public static readonly string INF_EQUAL = " <= ";
		public static readonly string SUP = " > ";
		public static readonly string SUP_EQUAL = " >= ";
		public static readonly string DIFFERENT = " <> ";
		public static readonly string NOT = " NOT ";

		public static readonly string IS = " IS ";
		/// <summary>
		/// In LIKE patterns % matches any run of characters and _ a single one; only JOKER_STRING
		/// is added by LIKE_That.
		/// </summary>
		public static readonly string JOKER_STRING = "%";
		public static readonly string JOKER_CAR = "_";
		public static readonly string BETWEEN = " BETWEEN ";
		public static readonly string NULL = " NULL ";
		public static readonly string ISNULL = " IS NULL ";
        public static readonly string ISNOTNULL = " IS NOT NULL ";

        public static readonly string ORDERBY = " ORDER BY ";
		public static readonly string GROUPBY = " GROUP BY ";
		public static readonly string ASC = " ASC ";
		public static readonly string DESC = " DESC ";
		public static readonly string HAVING = " HAVING ";
		public static readonly string COUNT = " COUNT ";
		public static readonly string DISTINCT = " DISTINCT ";

		public static readonly string LIKE = " LIKE ";
		public static readonly string IN = " IN ";

		public static readonly string SET = " SET ";

		public static readonly string VALUES = " VALUES ";

		public static readonly string COALESCE = " COALESCE ";

		public static readonly string VIEW = " VIEW ";

	    public static readonly string CREATE = " CREATE ";
		public static readonly string TABLE = " TABLE ";
		public static readonly string INDEX = " INDEX ";
		public static readonly string UNIQUE = " UNIQUE ";

		public static readonly string UNION = " UNION ";

		public static readonly string IDENTITY = " @@IDENTITY ";

		public static readonly string MAX = " MAX ";
		public static readonly string MIN = " MIN ";

		/// <summary>
		/// Padded on the outer side only, so wrapped text stays tight: BetweenBracket("x") gives "
		/// (x) ".
		/// </summary>
		public static readonly string OPENQUOTE = " '";
		public static readonly string CLOSEQUOTE = "' ";
		public static readonly string OPEN_BRACKET = " (";
		public static readonly string CLOSE_BRACKET = ") ";
		public static readonly string OPEN_SQUARE_BRACKET = " [";
		public static readonly string CLOSE_SQUARE_BRACKET = "] ";

		public static readonly string UPPER = " UPPER ";

		public static readonly string CASE = " CASE ";

		public struct EXPRESSION_RESERVE
		{
			public static readonly string AS_CASE_SEPARATOR = " AS CASE ";
			public static readonly string AS_CASE_VIRGULE = " AS CASE,";
			
			public static readonly string AS_FROM_SEPARATOR = " AS FROM ";
			public static readonly string AS_FROM_VIRGULE = " AS FROM,";
		}

        /// <summary>
        /// Returns true only for Date, DateTime, Time, Guid and the four string DbType members;
        /// every other member, including DateTime2 and DateTimeOffset, falls to the default and
        /// yields false.
        /// </summary>
        public static bool bolIsQueryStringFormat(DbType pBDType)
        {
            bool returnBoolean;

            switch (pBDType)
            {
                case DbType.Date:
                case DbType.DateTime:
                case DbType.AnsiString:
                case DbType.Guid:

                case DbType.Time:
                case DbType.String:
                case DbType.AnsiStringFixedLength:
                case DbType.StringFixedLength:

                    returnBoolean = true;
                    break;

                default:
                    returnBoolean = false;
                    break;
            }

            return returnBoolean;
        }

		/// <summary>
		/// Protected, and the class is abstract, so only derived classes can be created; the
		/// helpers themselves need no instance.
		/// </summary>
		protected cSQL()
		{
		}

		/// <summary>
		/// Turns a dotted name into a single alias token, e.g. "t.Id" becomes "t_Id"; a null
		/// argument throws NullReferenceException.
		/// </summary>
		public static string strFormatAlias(string strAlias)
		{
			return strAlias.Replace(NAME_SEPARATOR, UNDERSCORE);
		}



		/// <summary>
		/// Appends one expression to a separator-joined list with exactly one separator between
		/// items. Null or blank expressions are ignored, and the separator is trimmed first, so ",
		/// " becomes ",".
		/// </summary>
		public static void AddStringToSqlSequence(StringBuilder pStbSqlSequence, string pStrExpression, string pStrSeparator)
		{
		    bool bolAddSeparator = true;

            if (pStrExpression != null && (pStrExpression = pStrExpression.Trim()) != string.Empty)
			{
				pStrSeparator = pStrSeparator != null ? pStrSeparator.Trim() : null;

			    // Separator handling applies only when the builder already has content, so the
			    // first item never gets a leading separator and keeps any separator it starts
			    // with.
			    if(pStrSeparator != null  && pStbSqlSequence.Length > 0)
				{
				    // Drops a separator the expression already begins with, so it is not doubled.
				    if(pStrExpression.StartsWith(pStrSeparator, StringComparison.Ordinal))
					{
						pStrExpression = pStrExpression.Remove(0, pStrSeparator.Length);
					}

                    if (pStbSqlSequence.Length >= pStrSeparator.Length)
                    {
                        string strTest = pStbSqlSequence.ToString();

                        // Skips appending when the builder already ends with the separator. Trace:
                        // builder "a,b", expression ", c", separator ", " becomes ","; the
                        // expression loses its comma to " c", the builder does not end in ",", so
                        // the result is "a,b, c". A separator that trims to "" matches this test,
                        // so items are joined with nothing between them.
                        bolAddSeparator = strTest.Substring(strTest.Length - pStrSeparator.Length, pStrSeparator.Length) != pStrSeparator;
                    }

                    if (bolAddSeparator)
				    {
				        pStbSqlSequence.Append(pStrSeparator);
				    }
				}

			    pStbSqlSequence.Append(pStrExpression);
			}
		}

        /// <summary>
        /// Adds each element in order through the single-item overload, quoting it first when
        /// asked. The array must not be null; null elements are skipped because AddQuotes returns
        /// null for them.
        /// </summary>
        public static void AddStringToSqlSequence(StringBuilder pStbSqlSequence, string[] pStrExpressionArray, string pStrSeparator, bool pBolMustQuoteStringValues)
        {
            foreach (string strExpression in pStrExpressionArray)
            {
                string strGroupString = strExpression;

                if (pBolMustQuoteStringValues)
                {
                    strGroupString = AddQuotes(strGroupString);
                }

                AddStringToSqlSequence(pStbSqlSequence, strGroupString, pStrSeparator);
            }
        }

		public static string functionOf(string pStrFuncName, string pStrExpression)
		{
		    // Builds " " + name + bracketed expression: with MAX this yields "  MAX  (col) ", the
		    // extra spaces coming from the padded constants.
		    StringBuilder stb = new StringBuilder(" ");

		    stb.Append(pStrFuncName);
			stb.Append(BetweenBracket(pStrExpression));

			return stb.ToString();
		}

		public static string MAX_Of(string pStrExpression)
		{
			return functionOf(MAX, pStrExpression);
		}

		public static string MIN_Of(string pStrExpression)
		{
			return functionOf(MIN, pStrExpression);
		}
		
		protected static string BetweenBracketEx(string pStrOpeningBrk, string pStrToBrk, string pStrClosingBrk)
		{
		    // Plain concatenation of opener, content and closer, with no escaping or trimming; a
		    // null part contributes nothing.
		    StringBuilder stb = new StringBuilder(pStrOpeningBrk);

			stb.Append(pStrToBrk);
			stb.Append(pStrClosingBrk);

			return stb.ToString();
		}

		protected static string BetweenBracket(string pStrLeftColumnName, string pStrOperator, string pStrRightColumnName)
		{
		    // Wraps a binary condition in parentheses: ("a.Id", JOIN, "b.Id") gives " (a.Id =
		    // b.Id) ". The JOINT_ helpers rely on this.
		    StringBuilder stb = new StringBuilder(pStrLeftColumnName);

			stb.Append(pStrOperator);
			stb.Append(pStrRightColumnName);

			return BetweenBracket(stb.ToString());
		}

		public static string JOINT_With(string pStrLeftColumnName, string pStrRightColumnName)
		{				
			return BetweenBracket(pStrLeftColumnName, JOIN, pStrRightColumnName);
		}

		public static string JOINT_Left_With(string pStrLeftColumnName, string pStrOptionalRightColumnName)
		{
			return BetweenBracket(pStrLeftColumnName, JOIN_LEFT, pStrOptionalRightColumnName);
		}

		public static string JOINT_Right_With(string pStrOptionalLeftColumnName, string pStrRightColumnName)
		{
			return BetweenBracket(pStrOptionalLeftColumnName, JOIN_RIGHT, pStrRightColumnName);
		}

		public static string EQUAL_To(string pStrColumnName, string pStrExpression)
		{
			return EQUAL_To(pStrColumnName, pStrExpression, false);
		}

		/// <summary>
		/// Integer overloads never quote, so the number is emitted bare: ("Id", 5) gives "Id = 5".
		/// </summary>
		public static string EQUAL_To(string pStrColumnName, int pI32Value)
		{
			return EQUAL_To(pStrColumnName, pI32Value.ToString(), false);
		}

		/// <summary>
		/// Column name followed by the equality fragment; with formatting on, ("Nom", "l'an", true)
		/// gives "Nom = 'l''an'".
		/// </summary>
		public static string EQUAL_To(string pStrColumnName, string pStrExpression, bool pBolFormatStringSqlExpression)
		{
			return pStrColumnName + EQUAL_To(pStrExpression, pBolFormatStringSqlExpression);
		}

		public static string EQUAL_To(string pStrExpression)
		{
			return EQUAL_To(pStrExpression, false);
		}

		public static string EQUAL_To(int pI32Value)
		{
			return EQUAL_To(pI32Value.ToString(), false);
		}

		/// <summary>
		/// Base of every EQUAL_To overload: only this flag decides quoting, and an unquoted
		/// expression is inserted verbatim.
		/// </summary>
		public static string EQUAL_To(string pStrExpression, bool pBolFormatStringSqlExpression)
		{
		    StringBuilder stbFormatedEqualValue = new StringBuilder(EQUAL);

		    if(pBolFormatStringSqlExpression)
			{
				pStrExpression = AddQuotes(pStrExpression);
			}

			stbFormatedEqualValue.Append(pStrExpression);

			return stbFormatedEqualValue.ToString();
		}

		/// <summary>
		/// Wraps the whole condition in parentheses: ("Nom", true, "ab", true, true) gives " (Nom
		/// LIKE '%ab%') ".
		/// </summary>
		public static string LIKE_That(
				string pStrColumnName, 
				bool pBolJokerStringBefore, 
				string pStrGetLikeExpression, 
				bool pBolJokerStringAfter,
				bool pBolFormatSqlExpression)
		{
			return BetweenBracket(pStrColumnName + LIKE_That(pBolJokerStringBefore, pStrGetLikeExpression, pBolJokerStringAfter, pBolFormatSqlExpression));
		}

		/// <summary>
		/// Overloads without the format flag default to doubling embedded quotes.
		/// </summary>
		public static string LIKE_That(string pStrColumnName, bool pBolJokerStringBefore, string pStrGetLikeExpression, bool pBolJokerStringAfter)
		{
			return LIKE_That(pStrColumnName, pBolJokerStringBefore, pStrGetLikeExpression, pBolJokerStringAfter, true);
		}

		public static string LIKE_That(string pStrColumnName, string pStrGetLikeExpression, bool pBolFormatSqlExpression)
		{
			return LIKE_That(pStrColumnName, false, pStrGetLikeExpression, false, pBolFormatSqlExpression);
		}

		public static string LIKE_That(string pStrColumnName, string pStrGetLikeExpression)
		{
			return LIKE_That(pStrColumnName, pStrGetLikeExpression, true);
		}

		/// <summary>
		/// The pattern is always enclosed in single quotes here; the format flag only controls
		/// whether embedded quotes are doubled. Any % or _ already in the pattern passes through as
		/// a wildcard.
		/// </summary>
		public static string LIKE_That(bool pBolJokerStringBefore, string pStrGetLikeExpression, bool pBolJokerStringAfter, bool pBolFormatSqlExpression)
		{
		    StringBuilder stbFormatedLikeValue = new StringBuilder();

		    stbFormatedLikeValue.Append(LIKE);
			stbFormatedLikeValue.Append(QUOTE);

            // Wildcards go inside the quotes, around the escaped text.
            if (pBolJokerStringBefore)
			{
				stbFormatedLikeValue.Append(JOKER_STRING);
			}

			if(pBolFormatSqlExpression)
			{
				pStrGetLikeExpression = strDoubleQuoteString(pStrGetLikeExpression);
			}
            
			stbFormatedLikeValue.Append(pStrGetLikeExpression);

			if(pBolJokerStringAfter)
			{
				stbFormatedLikeValue.Append(JOKER_STRING);
			}

			stbFormatedLikeValue.Append(QUOTE);

			return stbFormatedLikeValue.ToString();
		}

		public static string LIKE_That(bool pBolJokerStringBefore, string pStrGetLikeExpression, bool pBolJokerStringAfter)
		{
			return LIKE_That(pBolJokerStringBefore, pStrGetLikeExpression, pBolJokerStringAfter, true);
		}

		public static string LIKE_That(string pStrGetLikeExpression)
		{
			return LIKE_That(false, pStrGetLikeExpression, false);
		}

		/// <summary>
		/// Wraps an already joined value list: "1,2" gives "  IN  (1,2) ".
		/// </summary>
		public static string IN_Group(string pStrGroupValues)
		{
			return functionOf(IN, pStrGroupValues);
		}

		/// <summary>
		/// Integers are converted to text and joined with "," without quotes. An empty array yields
		/// empty parentheses, and a null array throws on Length.
		/// </summary>
		public static string IN_Group(int[] pGroupInt32ValuesArray)
		{
            StringBuilder stb = new StringBuilder();

            if(pGroupInt32ValuesArray.Length > 0)
			{
				string[] grpStrValues = new string[pGroupInt32ValuesArray.Length];

				int i = 0;
				foreach(int valeur in pGroupInt32ValuesArray)
				{
					grpStrValues[i++] = Convert.ToString(valeur);
				}

                AddStringToSqlSequence(stb, grpStrValues, GROUP_VALUE_SEPARATOR, false);
			}

            return IN_Group(stb.ToString());
		}

		/// <summary>
		/// Same conversion as above, then the column and IN clause are bracketed together: ("Id",
		/// {1,2}) gives " (Id  IN  (1,2) ) ".
		/// </summary>
		public static string IN_Group(string pStrColumnName, int[] pGroupInt32ValuesArray)
		{
            StringBuilder stb = new StringBuilder();

			if(pGroupInt32ValuesArray.Length > 0)
			{
				string[] grpStrValues = new string[pGroupInt32ValuesArray.Length];

				int i = 0;
				foreach(int valeur in pGroupInt32ValuesArray)
				{
					grpStrValues[i++] = Convert.ToString(valeur);
				}

                AddStringToSqlSequence(stb, grpStrValues, GROUP_VALUE_SEPARATOR, false);
			}

			return BetweenBracket(pStrColumnName + IN_Group(stb.ToString()));
		}

		/// <summary>
		/// Null entries are always dropped. Blank entries are dropped only when not quoting, since
		/// quoting turns "" into "''".
		/// </summary>
		public static string IN_Group(string[] pGroupStringValuesArray, bool pBolMustQuoteString)
		{
            StringBuilder stb = new StringBuilder();

            AddStringToSqlSequence(stb, pGroupStringValuesArray, GROUP_VALUE_SEPARATOR, pBolMustQuoteString);

			return IN_Group(stb.ToString());
		}

		public static string IN_Group(string pStrColumnName, string pStrGroupValues)
		{
			return BetweenBracket(pStrColumnName + IN_Group(pStrGroupValues));
		}

		/// <summary>
		/// Defaults to unquoted values.
		/// </summary>
		public static string IN_Group(string pStrColumnName, string[] pGroupStringValuesArray)
		{
			return IN_Group(pStrColumnName, pGroupStringValuesArray, false);
		}

		public static string IN_Group(string pStrColumnName, string[] pStrGroupValuesArray, bool pBolMustQuoteString)
		{
			return BetweenBracket(pStrColumnName + IN_Group(pStrGroupValuesArray, pBolMustQuoteString));
		}

		public static string BetweenBracket(string pStrExpression)
		{			
			return BetweenBracketEx(OPEN_BRACKET, pStrExpression, CLOSE_BRACKET);
		}

		public static string BetweenSquareBracket(string pStrExpression)
		{			
			return BetweenBracketEx(OPEN_SQUARE_BRACKET, pStrExpression, CLOSE_SQUARE_BRACKET);
		}

		/// <summary>
		/// A null input becomes the unquoted word NULL when requested; otherwise null is returned
		/// unchanged.
		/// </summary>
		public static string AddQuotes(string strSource, bool bolReplaceByNullIfNull)
		{
            if (strSource != null)
			{
                strSource = AddQuotes(strSource);
            }
			else if (bolReplaceByNullIfNull)
			{
			    strSource = "NULL";
			}

			return strSource;
		}

		/// <summary>
		/// Escapes embedded quotes before wrapping, so l'an becomes 'l''an'; null passes through as
		/// null.
		/// </summary>
		public static string AddQuotes(string strSource)
		{
			if (strSource != null)
			{
			    StringBuilder stbQuotedString = new StringBuilder(QUOTE);

                stbQuotedString.Append(strDoubleQuoteString(strSource));
                stbQuotedString.Append(QUOTE);

                strSource = stbQuotedString.ToString();
			}

            return strSource;
		}

		/// <summary>
		/// Returns the source unchanged when any of the three arguments is null.
		/// </summary>
		protected static string ReplaceInString(string strSource, string strToReplace, string strReplaceTo)
		{
		    if (strSource != null && strToReplace != null && strReplaceTo != null)
            {
                strSource = strSource.Replace(strToReplace, strReplaceTo);
            }

			return strSource;
		}

		public static string strDoubleQuoteString(string strSource)
		{
			return ReplaceInString(strSource, QUOTE, QUOTE + QUOTE);
		}

		/// <summary>
		/// Reverse of strDoubleQuoteString: '' becomes '.
		/// </summary>
		public static string strUnDoubleQuoteString(string strSource)
		{
			return ReplaceInString(strSource, QUOTE + QUOTE, QUOTE);
		}

		/// <summary>
		/// Builds a test that is true when the expression is NULL or empty: "col" gives " ( ( col
		/// IS Null ) OR ( col = '' ) )".
		/// </summary>
		public static string QueryEmptyString(string strToInsert)
		{
		    StringBuilder stb = new StringBuilder(" ( ( ");

		    stb.Append(strToInsert);
			stb.Append(" IS Null ) OR ( ");
			stb.Append(strToInsert);
			stb.Append(" = '' ) )");

			return stb.ToString();
		}

		/// <summary>
		/// The table name is trimmed and must not be null. A null or blank alias leaves just the
		/// name; otherwise the result is "Table t".
		/// </summary>
		public static string strFromAlias(string pStrTbName, string pStrTbNameAlias)
		{
			StringBuilder strTableName = new StringBuilder(pStrTbName.Trim());

			if(pStrTbNameAlias != null && (pStrTbNameAlias = pStrTbNameAlias.Trim()) != string.Empty)
			{
                strTableName.Append(TBNAME_ALIAS_SEPARATOR);
                strTableName.Append(pStrTbNameAlias);
			}

			return strTableName.ToString();
		}

		/// <summary>
		/// The column alias is quoted, e.g. ("Id", "Code") gives "Id AS 'Code'"; a null column name
		/// throws.
		/// </summary>
		public static string strSelectAs(string pStrColName, string pStrColAlias)
		{
			StringBuilder strColName = new StringBuilder(pStrColName.Trim());

			if(pStrColAlias != null && (pStrColAlias = pStrColAlias.Trim()) != string.Empty)
			{
                strColName.Append(AS);
				strColName.Append(AddQuotes(pStrColAlias));
			}

			return strColName.ToString();
		}

		/// <summary>
		/// Prefixes the column with the table alias first: ("Id", "Code", "t") gives "t.Id AS
		/// 'Code'".
		/// </summary>
		public static string strSelectAs(string pStrColName, string pStrColAlias, string pStrTableNameAlias)
		{
			return strSelectAs(strPrefixeWithAlias(pStrColName, pStrTableNameAlias), pStrColAlias);
		}

		public static string strPrefixeWithAlias(string pStrValue, string pStrAlias)
		{
		    StringBuilder stbPrefixedValue = new StringBuilder();

			// Unlike the alias, the value is required: null or blank throws a plain Exception
			// instead of being ignored.
			if(pStrValue == null || (pStrValue = pStrValue.Trim())  == string.Empty)
			{
				throw new Exception("the pStrValue to prefix must be define !");
			}

            if(pStrAlias != null && (pStrAlias = pStrAlias.Trim()) != string.Empty)
			{
				stbPrefixedValue.Append(pStrAlias);
				stbPrefixedValue.Append(NAME_SEPARATOR);
			}

			stbPrefixedValue.Append(pStrValue);

			return stbPrefixedValue.ToString();
		}

		/// <summary>
		/// Joins with " + ", the T-SQL string concatenation operator: ("a", "b") gives "a + b". The
		/// operator is added only once the builder is non-empty, so leading empty or null strings
		/// produce no operator.
		/// </summary>
		public static string strConcatSqlStrings(params string[] pStrToConcat)
		{
			StringBuilder stb = new StringBuilder();

			foreach(string strToConcat in pStrToConcat)
			{
				if(stb.Length > 0)
				{
					stb.Append(CONCAT);
				}

				stb.Append(strToConcat);
			}

			return stb.ToString();
		}
	}
}
