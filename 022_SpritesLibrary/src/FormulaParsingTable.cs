/*
 * Builds, on each call, a fresh LL(1)-style predictive parsing table and a list of terminal
 * characters. Each table key joins one nonterminal character with one lookahead terminal
 * character, for example "Xa" for nonterminal X facing terminal a, and maps to the Production to
 * expand. A pair with no key has no entry, so a Hashtable lookup returns null for it.
 */
using System.Collections;
using SpritesLibrary.FormulaEditor;

namespace SpritesLibrary
{
	/// <summary>
	/// Class contains parsing table for our DC language
	/// </summary>
	public class FormulaParsingTable
	{
		/// <summary>
		/// Function returns parsing table for DC language
		/// </summary>
		/// <returns>
		/// Parsing table: key - non-terminal followed by terminal, values - productions
		/// </returns>
		public static Hashtable getParsingTable()
		{
			// Hashtable.Add throws ArgumentException on a repeated key, so each nonterminal and
			// lookahead pair must be added only once.
			Hashtable tbl = new Hashtable();

			//X production
			tbl.Add("Xa", new Production('X',"EY"));
            tbl.Add("Xt", new Production('X', "EY"));
			tbl.Add("Xd", new Production('X', "EY"));
			tbl.Add("Xn", new Production('X', "EY"));
			tbl.Add("X(", new Production('X', "EY"));

			//Y production
			tbl.Add("Y)", new Production('Y', "#"));
			tbl.Add("Y,", new Production('Y', "#"));
			tbl.Add("Y$", new Production('Y', "#"));
			// Lookahead x expands Y to xEY, and the trailing Y lets further x-separated E parts
			// repeat. The entries above use the right side "#", which is not in the terminal list.
			tbl.Add("Yx", new Production('Y', "xEY"));

			//E production
			tbl.Add("Ea", new Production('E', "SA"));
            tbl.Add("Et", new Production('E', "SA"));
			tbl.Add("Ed", new Production('E', "SA"));
			tbl.Add("En", new Production('E', "SA"));
			tbl.Add("E(", new Production('E', "SA"));

			//A production
			tbl.Add("Ar", new Production('A', "rS"));
			tbl.Add("A)", new Production('A', "#"));
			tbl.Add("A,", new Production('A', "#"));
			tbl.Add("A$", new Production('A', "#"));
			tbl.Add("Ax", new Production('A', "#"));

			//S production
			tbl.Add("Sa", new Production('S', "aTB"));
            tbl.Add("St", new Production('S', "tB"));
			// S has three distinct expansions chosen by lookahead: a gives aTB, t gives tB, and d,
			// n or ( give TB.
			tbl.Add("Sd", new Production('S', "TB"));
			tbl.Add("Sn", new Production('S', "TB"));
			tbl.Add("S(", new Production('S', "TB"));

			//B production
			tbl.Add("Br", new Production('B', "#"));
			// B and C (below) loop the same way: seeing a or m respectively re-enters B or C after
			// one more T or F.
			tbl.Add("Ba", new Production('B', "aTB"));
			tbl.Add("B)", new Production('B', "#"));
			tbl.Add("B,", new Production('B', "#"));
			tbl.Add("B$", new Production('B', "#"));
			tbl.Add("Bx", new Production('B', "#"));

			//T production
			tbl.Add("Td", new Production('T', "FC"));
			tbl.Add("Tn", new Production('T', "FC"));
			tbl.Add("T(", new Production('T', "FC"));

			//C production
			tbl.Add("Cr", new Production('C', "#"));
			tbl.Add("Ca", new Production('C', "#"));
			tbl.Add("Cm", new Production('C', "mFC"));
			tbl.Add("C)", new Production('C', "#"));
			tbl.Add("C,", new Production('C', "#"));
			tbl.Add("C$", new Production('C', "#"));
			tbl.Add("Cx", new Production('C', "#"));

			//F production
			tbl.Add("Fd", new Production('F', "dD"));
			tbl.Add("Fn", new Production('F', "n"));
			tbl.Add("F(", new Production('F', "(X)"));

			//D production
			tbl.Add("Dr", new Production('D', "#"));
			tbl.Add("Da", new Production('D', "#"));
			tbl.Add("Dm", new Production('D', "#"));
			// Only ( gives D a parenthesized L; any other listed lookahead takes "#".
			tbl.Add("D(", new Production('D', "(L)"));
			tbl.Add("D)", new Production('D', "#"));
			tbl.Add("D,", new Production('D', "#"));
			tbl.Add("D$", new Production('D', "#"));
			tbl.Add("Dx", new Production('D', "#"));

			//L production
			tbl.Add("La", new Production('L', "XG"));
			tbl.Add("Lt", new Production('L', "XG"));
			tbl.Add("Ld", new Production('L', "XG"));
			tbl.Add("Ln", new Production('L', "XG"));
			tbl.Add("L(", new Production('L', "XG"));
			tbl.Add("L)", new Production('L', "#"));

			//G production
			tbl.Add("G)", new Production('G', "#"));
			// Each comma adds one more X before the closing ) ends G.
			tbl.Add("G,", new Production('G', ",XG"));

			return tbl;
		}

		/// <summary>
		/// Function returns the list of terminal symbols
		/// </summary>
		/// <returns>The list of terminal symbols</returns>
		public static ArrayList getTerminals()
		{
			ArrayList terminals = new ArrayList();

            terminals.Add('x');
            terminals.Add('r');
            terminals.Add('a');
            terminals.Add('t');
            terminals.Add('m');
            terminals.Add('d');
            terminals.Add('n');
            terminals.Add('(');
            terminals.Add(')');
            terminals.Add(',');
            // Both the table keys and this list use '$' as a lookahead character.
            terminals.Add('$');
			
			return terminals;
		}
	}
}
