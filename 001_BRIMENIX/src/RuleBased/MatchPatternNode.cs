/*
 * Builds the tree of pattern nodes that test a database node and return what matched. Every
 * pattern first compares its key with the node's key in Match, then hands over to the subclass's
 * MatchValues. A null return means no match; a non-null return is a new node built from clones of
 * what matched, not the database node itself. Leaf patterns test one int, float or string value
 * against a constant with one of four operators, an any-value pattern accepts whatever sits under
 * its key, and a collection pattern recurses into a collection node's children. Each leaf family
 * is created through its MakeNode factory, which picks the private operator subclass.
 */
using System.Collections.Generic;
using System.Globalization;

namespace BRIMENIX.RuleBased {

/// <summary>
/// Holds the key test shared by every pattern; subclasses only decide whether the values under an
/// already matching key fit.
/// </summary>
public abstract class AbstractMatchPatternNode : MatchPatternNode {
    private string key;
    
    public AbstractMatchPatternNode(string key) {
        this.key = key;
    }
    
    /// <summary>
    /// Keys are compared with string equality, so a pattern keyed "age" rejects a node keyed "Age"
    /// without looking at its value. dbn must not be null, since its GetKey is called first.
    /// </summary>
    public DatabaseNode Match (DatabaseNode dbn) {
        if (key != dbn.GetKey()) {
            return null;
        }
        return MatchValues(dbn);
    }
    
    public string GetKey() {
        return key;
    }
    
    /// <summary>
    /// Called only after the keys agree; returns null for no match, or a new node that reports the
    /// match.
    /// </summary>
    protected abstract DatabaseNode MatchValues (DatabaseNode dbn);
}

public abstract class AnyValuePatternNode : AbstractMatchPatternNode {
    
    /// <summary>
    /// The private constructor lets only nested classes derive, so MakeNode is the way to get an
    /// instance.
    /// </summary>
    private AnyValuePatternNode(string key) : base(key) {
    }
    
    public static MatchPatternNode MakeNode(string nodeName) {
        return new AnyValuePatternNodeImpl(nodeName);
    }
    
    private class AnyValuePatternNodeImpl : AnyValuePatternNode {
        public AnyValuePatternNodeImpl(string key) : base(key) {}
        
        protected override DatabaseNode MatchValues (DatabaseNode dbn) {
            // Any value passes, including a whole collection, and the subtree is deep-cloned for
            // the result.
            return dbn.DeepClone();
        }
        
        public override string ToString() {
            return GetKey();
        }
    }
}
    
public class CollectionMatchPatternNode : AbstractMatchPatternNode {
    /// <summary>
    /// Child patterns in the order given; each one must be met for the collection to match.
    /// </summary>
    private List<MatchPatternNode> children = new List<MatchPatternNode>();
    
    public CollectionMatchPatternNode(string key, List<MatchPatternNode> children) : base(key) {
        // Copies the list, so later changes to the caller's list do not alter this pattern.
        this.children.AddRange(children);
    }
    
    protected override DatabaseNode MatchValues (DatabaseNode dbn) {
        if (dbn is CollectionDatabaseNode) {
            CollectionDatabaseNode    cdn = (CollectionDatabaseNode)dbn;
            List<DatabaseNode> foundNodes = new List<DatabaseNode>();
            // Every child pattern must find some child node: for p(a, b) the node must be a
            // collection keyed p holding one child that matches a and one that matches b. Extra
            // children are ignored and left out of the result.
            foreach (MatchPatternNode childPattern in children) {
                DatabaseNode foundNode = null;
                // Takes the first child node that matches, in the order Values yields them;
                // nothing stops two child patterns from matching the same child node.
                foreach (var childNode in cdn.children.Values) {
                    foundNode = childPattern.Match(childNode);
                    if (foundNode != null) break;
                }
                // One unmet child pattern fails the whole collection, so later child patterns are
                // not tried.
                if (foundNode == null) return null;
                foundNodes.Add(foundNode);                
            }
            // The result holds only the matched pieces, in pattern order, under the collection's
            // key. A pattern with no children matches any collection node and yields an empty one.
            return new CollectionDatabaseNode(dbn.GetKey(), foundNodes);
        }
        // A non-collection node under the right key does not satisfy a collection pattern.
        return null;
    }
    
    public override string ToString() {
        // Builds text such as "p(a, b >3)": "p(" plus "a, " plus "b >3, ", then the trailing ", "
        // is cut and ")" appended.
        string str = GetKey()+"(";
        foreach (MatchPatternNode node in children) {
            str += node.ToString();
            str += ", ";
        }
        // Without this guard an empty pattern p would have "p(" cut down to "" and print as ")".
        if (children.Count > 0)
            str = str.Substring(0,str.Length-2); // remove last comma & space
        str+=")";
        return str;
    }
}
    
public abstract class FloatMatchPatternNode : AbstractMatchPatternNode {
    /// <summary>
    /// Constant compared against; the node's value is on the left, so LTNode matches when the node
    /// value &lt; val.
    /// </summary>
    protected float val;
    
    private FloatMatchPatternNode(string key, float val) : base(key) {
        this.val = val;
    }
    
    /// <summary>
    /// Picks the comparison subclass from the operator text; any other text, such as "&lt;=" or
    /// "&gt;=", throws InvalidOperationException.
    /// </summary>
    public static MatchPatternNode MakeNode(string name, string op, float val) {
        switch (op) {
            case "<": return new LTNode(name, val);
            case ">": return new GTNode(name, val);
            case "==": return new EQNode(name, val);
            case "!=": return new NENode(name, val);
        }
        throw new System.InvalidOperationException("Unrecognized int operator " + op);
    }
    
    private class LTNode : FloatMatchPatternNode {
        public LTNode(string key, float val) : base(key, val) {}
        
        protected override DatabaseNode MatchValues (DatabaseNode dbn) {
            if (dbn is FloatDatabaseNode) {
                FloatDatabaseNode fact = (FloatDatabaseNode)dbn;
                // A node that is not a FloatDatabaseNode fails even under the right key. On a
                // match, a copy made by CloneIndividual is returned, not the fact itself.
                if (fact.floatVal < val) return fact.CloneIndividual();
            }
            return null;
        }
        
        public override string ToString() {
            // InvariantCulture keeps the decimal point as "." whatever the current culture, giving
            // text like "x <2.5".
            return GetKey()+" <"+val.ToString(CultureInfo.InvariantCulture);
        }
    }
            
    private class GTNode : FloatMatchPatternNode {
        public GTNode(string key, float val) : base(key, val) {}
        
        protected override DatabaseNode MatchValues (DatabaseNode dbn) {
            if (dbn is FloatDatabaseNode) {
                FloatDatabaseNode fact = (FloatDatabaseNode)dbn;
                if (fact.floatVal > val) return fact.CloneIndividual();
            }
            return null;
        }
        
        public override string ToString() {
            return GetKey()+" >"+val.ToString(CultureInfo.InvariantCulture);
        }
    }
    
    private class EQNode : FloatMatchPatternNode {
        public EQNode(string key, float val) : base(key, val) {}
        
        protected override DatabaseNode MatchValues (DatabaseNode dbn) {
            if (dbn is FloatDatabaseNode) {
                FloatDatabaseNode fact = (FloatDatabaseNode)dbn;
                if (fact.floatVal == val) return fact.CloneIndividual();
            }
            return null;
        }
        
        public override string ToString() {
            return GetKey()+" =="+val.ToString(CultureInfo.InvariantCulture);
        }
    }
    
    private class NENode : FloatMatchPatternNode {
        public NENode(string key, float val) : base(key, val) {}
        
        protected override DatabaseNode MatchValues (DatabaseNode dbn) {
            if (dbn is FloatDatabaseNode) {
                FloatDatabaseNode fact = (FloatDatabaseNode)dbn;
                if (fact.floatVal != val) return fact.CloneIndividual();
            }
            return null;
        }
        
        public override string ToString() {
            return GetKey() + " !=" + val.ToString(CultureInfo.InvariantCulture);
        }
    }
}

public abstract class IntMatchPatternNode : AbstractMatchPatternNode {
    protected int val;
    
    private IntMatchPatternNode(string key, int val) : base(key) {
        this.val = val;
    }
    
    /// <summary>
    /// For example ("age", "&gt;", 30) yields a GTNode that matches an int node holding 31 but not
    /// one holding 30.
    /// </summary>
    public static MatchPatternNode MakeNode(string name, string op, int val) {
        switch (op) {
            case "<": return new LTNode(name, val);
            case ">": return new GTNode(name, val);
            case "==": return new EQNode(name, val);
            case "!=": return new NENode(name, val);
        }
        throw new System.InvalidOperationException("Unrecognized int operator " + op);
    }
    
    private class LTNode : IntMatchPatternNode {
        public LTNode(string key, int val) : base(key, val) {}
        
        protected override DatabaseNode MatchValues (DatabaseNode dbn) {
            if (dbn is IntDatabaseNode) {
                IntDatabaseNode fact = (IntDatabaseNode)dbn;
                if (fact.intVal < val) return fact.CloneIndividual();
            }
            return null;
        }
        
        public override string ToString() {
            return GetKey()+" <"+val;
        }
    }
            
    private class GTNode : IntMatchPatternNode {
        public GTNode(string key, int val) : base(key, val) {}
        
        protected override DatabaseNode MatchValues (DatabaseNode dbn) {
            if (dbn is IntDatabaseNode) {
                IntDatabaseNode fact = (IntDatabaseNode)dbn;
                if (fact.intVal > val) return fact.CloneIndividual();
            }
            return null;
        }
        
        public override string ToString() {
            return GetKey()+" >"+val;
        }
    }
    
    private class EQNode : IntMatchPatternNode {
        public EQNode(string key, int val) : base(key, val) {}
        
        protected override DatabaseNode MatchValues (DatabaseNode dbn) {
            if (dbn is IntDatabaseNode) {
                IntDatabaseNode fact = (IntDatabaseNode)dbn;
                if (fact.intVal == val) return fact.CloneIndividual();
            }
            return null;
        }
        
        public override string ToString() {
            return GetKey()+" =="+val;
        }
    }
    
    private class NENode : IntMatchPatternNode {
        public NENode(string key, int val) : base(key, val) {}
        
        protected override DatabaseNode MatchValues (DatabaseNode dbn) {
            if (dbn is IntDatabaseNode) {
                IntDatabaseNode fact = (IntDatabaseNode)dbn;
                if (fact.intVal != val) return fact.CloneIndividual();
            }
            return null;
        }
        
        public override string ToString() {
            return GetKey() + " !=" + val;
        }
    }
}

public abstract class StringMatchPatternNode : AbstractMatchPatternNode {
    protected string val;
    
    private StringMatchPatternNode(string key, string val) : base(key) {
        this.val = val;
    }
    
    public static MatchPatternNode MakeNode(string name, string op, string val) {
        switch (op) {
            case "<": return new LTNode(name, val);
            case ">": return new GTNode(name, val);
            case "==": return new EQNode(name, val);
            case "!=": return new NENode(name, val);
        }
        throw new System.InvalidOperationException("Unrecognized int operator " + op);
    }
    
    private class LTNode : StringMatchPatternNode {
        public LTNode(string key, string val) : base(key, val) {}
        
        protected override DatabaseNode MatchValues (DatabaseNode dbn) {
            if (dbn is StringDatabaseNode) {
                StringDatabaseNode fact = (StringDatabaseNode)dbn;
                // Ordering uses string.CompareTo, which follows the current culture's rules, so
                // name <"m" matches "k" but not "n".
                if (fact.stringVal.CompareTo(val) < 0) return fact.CloneIndividual();
            }
            return null;
        }
        
        public override string ToString() {
            return GetKey()+" <"+val;
        }
    }
            
    private class GTNode : StringMatchPatternNode {
        public GTNode(string key, string val) : base(key, val) {}
        
        protected override DatabaseNode MatchValues (DatabaseNode dbn) {
            if (dbn is StringDatabaseNode) {
                StringDatabaseNode fact = (StringDatabaseNode)dbn;
                if (fact.stringVal.CompareTo(val) > 0) return fact.CloneIndividual();
            }
            return null;
        }
        
        public override string ToString() {
            return GetKey()+" >"+val;
        }
    }
    
    private class EQNode : StringMatchPatternNode {
        public EQNode(string key, string val) : base(key, val) {}
        
        protected override DatabaseNode MatchValues (DatabaseNode dbn) {
            if (dbn is StringDatabaseNode) {
                StringDatabaseNode fact = (StringDatabaseNode)dbn;
                // == here is exact, case-sensitive string equality, unlike the culture-based
                // ordering used by < and >.
                if (fact.stringVal == val) return fact.CloneIndividual();
            }
            return null;
        }
        
        public override string ToString() {
            return GetKey()+" =="+val;
        }
    }
    
    private class NENode : StringMatchPatternNode {
        public NENode(string key, string val) : base(key, val) {}
        
        protected override DatabaseNode MatchValues (DatabaseNode dbn) {
            if (dbn is StringDatabaseNode) {
                StringDatabaseNode fact = (StringDatabaseNode)dbn;
                if (fact.stringVal != val) return fact.CloneIndividual();
            }
            return null;
        }
        
        public override string ToString() {
            return GetKey() + " !=" + val;
        }
    }
}
}
