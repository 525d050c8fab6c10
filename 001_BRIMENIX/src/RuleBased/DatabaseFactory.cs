/*
 * Static entry points that turn text into database trees, match patterns and rules.
 */
using Antlr.Runtime;

namespace BRIMENIX.RuleBased
{
    public class DatabaseFactory
    {
        public DatabaseFactory()
        {
        }
        /// <summary>
        /// Each call builds a fresh ANTLR lexer, token stream and parser, so no state carries
        /// between calls; the root node comes from the parser's database rule.
        /// </summary>
        public static DatabaseNode MakeDatabase(string str)
        {
            ANTLRStringStream ss = new ANTLRStringStream(str);
            RulesDatabaseLexer lexer = new RulesDatabaseLexer(ss);
            CommonTokenStream st = new CommonTokenStream(lexer);
            RulesDatabaseParser parser = new RulesDatabaseParser(st);
            return parser.database();
        }
        /// <summary>
        /// Pattern and rule text go to their own parsers instead of the ANTLR grammar.
        /// </summary>
        public static MatchPatternNode MakePattern(string str)
        {
            return SimplePatternParser.ParseString(str);
        }
        public static Rule MakeRule(string str)
        {
            return IfRuleParser.ParseString(str);
        }
    }
}
