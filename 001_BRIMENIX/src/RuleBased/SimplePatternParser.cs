/*
 * Parses pattern text into pattern nodes by recursive descent over a token parser. A pattern is a
 * name followed by one of three things: nothing (any value), an operator and a value whose token
 * class picks the int, float or string node, or a parenthesised, comma-separated list of further
 * patterns.
 */
using ValvoMex.LowRentParser;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace BRIMENIX.RuleBased {
    public static class SimplePatternParser
    {
        public static MatchPatternNode ParseString (string pattern) {
            TextReader   textReader = new StringReader(pattern);
            SimpleParser parser     = new SimpleParser(textReader);
            return MatchNode(parser);
        }

        private static MatchPatternNode MatchNode(SimpleParser parser) {
            string word = parser.ExpectString();
            return MatchNodeTail(word, parser);
        }
        
        private static MatchPatternNode MatchNodeTail(string nodeName, SimpleParser parser) {
            // Expect returning null means none of the listed tokens comes next, as in a bare name
            // such as age with no test.
            string op = parser.Expect("(", "<", ">", "!=", "=="); // the keyword.
            if (op == null) {
                return AnyValuePatternNode.MakeNode(nodeName);
            } else if (op == "(") {
                return new CollectionMatchPatternNode(nodeName, MatchList(parser));
            }
            string val = parser.NextToken();
            // The value's type comes from the class of the token just read, so "age > 30" makes an
            // int node and "age > 30.5" a float node; any other class throws ParsingException.
            string valType = parser.LastTokenClass().GetClassName();
            switch(valType) {
                case "Integer": return IntMatchPatternNode.MakeNode(nodeName, op, Int32.Parse(val));
                case "Float":   return FloatMatchPatternNode.MakeNode(nodeName, op, float.Parse(val, CultureInfo.InvariantCulture));
                case "strings": return StringMatchPatternNode.MakeNode(nodeName, op, val);
                default:
                    throw new ParsingException("Unexpected value type " + valType);
            }
        }

        /// <summary>
        /// A group needs at least one entry and ends at ")"; anything other than "," or ")" after
        /// an entry throws.
        /// </summary>
        private static List<MatchPatternNode> MatchList (SimpleParser parser) {
            List<MatchPatternNode> nodes = new List<MatchPatternNode>();
            string key;
            do {
                key = parser.ExpectString();
                nodes.Add(MatchNodeTail(key, parser));
                key = parser.Expect(",", ")");
                if (key == null)
                    throw new ParsingException("Expected , or ) after a pattern group entry");
            } while (key != ")");
            return nodes;
        }
    }
}
