using ValvoMex.LowRentParser;
using System.IO;

namespace BRIMENIX.RuleBased {
    /// <summary>
    /// Reads the text the rule classes print: a quoted pattern such as 'agent(hp &lt; 3)' is an
    /// IFrule, "NOT term" a NOTrule, and "term AND rule", "term OR rule" and "term ELSE rule" an
    /// ANDrule, ORrule and ELSErule. Anything else throws ParsingException.
    /// </summary>
    public static class IfRuleParser
    {
        public static Rule ParseString (string rule) {
            SimpleQuotedStringParser parser = new SimpleQuotedStringParser(new StringReader(rule));
            Rule result = RuleNode(parser);
            string rest = parser.NextToken();
            if (rest != "") {
                throw new ParsingException("Unexpected token " + rest + " after rule");
            }
            return result;
        }

        private static Rule RuleNode(SimpleQuotedStringParser parser) {
            Rule term = Term(parser);
            switch (parser.Expect("AND", "OR", "ELSE")) {
                case "AND":  return new ANDrule(term, RuleNode(parser));
                case "OR":   return new ORrule(term, RuleNode(parser));
                case "ELSE": return new ELSErule(term, RuleNode(parser));
            }
            return term;
        }

        private static Rule Term(SimpleQuotedStringParser parser) {
            if (parser.Expect("NOT") != null) {
                return new NOTrule(Term(parser));
            }
            string quoted = parser.ExpectQuotedString();
            if (quoted.Length < 2 || quoted[quoted.Length - 1] != quoted[0]) {
                throw new ParsingException("Unterminated quoted string " + quoted);
            }
            // Strip the surrounding quotes.
            return new IFrule(quoted.Substring(1, quoted.Length - 2));
        }
    }
}
