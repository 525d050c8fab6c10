/*
 * Pairs a rule with a callback so that Try runs the callback on the rule's result only when the
 * rule matches, and reports whether it did.
 */
using System;

namespace BRIMENIX.RuleBased {
    public class RuleAction {
        private Rule rule;
        private Action<DatabaseNode> action;
        
        public RuleAction(Rule rule, Action<DatabaseNode> action) {
            this.rule = rule;
            this.action = action;
        }
        
        public bool Try(DatabaseNode database) {
            DatabaseNode result = rule.Decision(database);
            if (result != null) {
                action(result);
                return true;
            }
            return false;
        }
    }
}
