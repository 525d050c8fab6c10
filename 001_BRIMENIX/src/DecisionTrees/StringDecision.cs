/*
 * Branches on whether a named string in the value store matches a regular expression, which is
 * compiled once when the node is constructed.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace BRIMENIX.DecisionTrees
{
    /// <summary>
    /// Takes the true path when the stored string matches the regular expression.
    /// </summary>
    public class StringDecision : Decision
    {
        private Regex regExp;
        private string pattern;
        private string testValueName;

        public StringDecision (string testValueName, string pattern)
        {
            this.pattern = pattern;
            regExp = new Regex (pattern);
            this.testValueName = testValueName;
        }

        protected override bool Test (Dictionary<string,object> valueStore)
        {
            string value = (string)valueStore[testValueName];
            // IsMatch succeeds on a match anywhere in the value, so the pattern "ab" matches "cab"
            // unless it is anchored with ^ and $.
            return regExp.IsMatch (value);
        }
    }
}
