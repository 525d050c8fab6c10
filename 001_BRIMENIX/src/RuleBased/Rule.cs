/*
 * Combines patterns into boolean rules: each Decision takes the database and returns the matched
 * part, or null when the rule fails. IFrule runs one pattern at the database root. AND, OR, ELSE
 * and NOT build on their sub-rules' results, merging them with Union or removing them with
 * Subtract.
 */
namespace BRIMENIX.RuleBased {
    public class ANDrule: AbstractRule {
        private Rule lhs;
        private Rule rhs;
        
        public ANDrule(Rule rule1, Rule rule2) {
            lhs = rule1;
            rhs = rule2;
        }
        
        /// <summary>
        /// The right rule runs only when the left one succeeds; the two results are then merged
        /// with Union.
        /// </summary>
        public override DatabaseNode Decision(DatabaseNode db) {
            DatabaseNode ldb = lhs.Decision(db);
            if (ldb == null) return null;
            DatabaseNode rdb = rhs.Decision(db);
            if (rdb == null) return null;
            return ldb.Union(rdb);
        }
        
        public override string ToString() {
            return lhs.ToString()+" AND "+rhs.ToString();
        }
    }
    
    public abstract class AbstractRule : Rule {
        public abstract DatabaseNode Decision (DatabaseNode db);
    }
    
    public class ELSErule : AbstractRule {
        private Rule ifRule;
        private Rule elseRule;
        
        public ELSErule (Rule ifRule, Rule elseRule) {
            this.ifRule = ifRule;
            this.elseRule = elseRule;
        }
        
        /// <summary>
        /// The else rule runs only when the if rule fails. With no ToString override, this rule
        /// prints as its type name.
        /// </summary>
        public override DatabaseNode Decision (DatabaseNode db) {
            DatabaseNode okNode = ifRule.Decision(db);
            if (okNode == null) return elseRule.Decision(db);
            return okNode;
        }
    }
    
    public class IFrule : AbstractRule {
        private MatchPatternNode pattern;
        public IFrule (string pattern) : this(DatabaseFactory.MakePattern(pattern)) {}
        public IFrule (MatchPatternNode pattern) {
            this.pattern = pattern;
        }
        
        public override DatabaseNode Decision (DatabaseNode db) {
            // The whole database is passed to the pattern, so its root key must equal the
            // pattern's key.
            return pattern.Match(db);
        }
        
        public override string ToString() {
            return "'"+pattern+"' ";
        }
    }
    
    public class NOTrule : AbstractRule {
        private Rule rule;
        
        public NOTrule(Rule rule) {
            this.rule = rule;
        }
        
        /// <summary>
        /// Returns db unchanged when the inner rule fails; otherwise returns the database with the
        /// matched part subtracted.
        /// </summary>
        public override DatabaseNode Decision (DatabaseNode db) {
            DatabaseNode okNode = rule.Decision(db);
            if (okNode != null) return db.Subtract(okNode);
            return db;
        }
        
        public override string ToString() {
            return "NOT " + rule.ToString();
        }
    }
    
    public class ORrule: AbstractRule {
        private Rule lhs;
        private Rule rhs;
        
        public ORrule(Rule rule1, Rule rule2) {
            lhs = rule1;
            rhs = rule2;
        }
        
        /// <summary>
        /// Both sides are always evaluated. The result is null only when both fail; otherwise it is
        /// whichever side matched, or the union of both.
        /// </summary>
        public override DatabaseNode Decision(DatabaseNode db) {
            DatabaseNode ldb = lhs.Decision(db);
            DatabaseNode rdb = rhs.Decision(db);
            if (ldb == null) return rdb;
            if (rdb == null) return ldb;
            return ldb.Union(rdb);
        }
        
        public override string ToString() {
            return lhs.ToString() + " OR " + rhs.ToString();
        }
    }
}
