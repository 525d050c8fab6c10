/*
 * Leaf node holding a string under a key, printed as the key followed by the value in double
 * quotes.
 */
using System;

namespace BRIMENIX.RuleBased
{
    public class StringDatabaseNode : AbstractDatabaseLeaf
    {
        public string stringVal;

        public StringDatabaseNode(string key, string v) : base(key)
        {
            this.stringVal = v;
        }


        public override String ToString()
        {
            return GetKey() + " \"" + stringVal + "\"";
        }

        public override DatabaseNode CloneIndividual()
        {
            // Strings are immutable, so sharing the value reference is enough for a copy.
            return new StringDatabaseNode(this.GetKey(), this.stringVal);
        }

        public override bool NodeEquals(DatabaseNode other)
        {
            // String == compares contents ordinally, so values differing only in case do not
            // match.
            return other is StringDatabaseNode && other.GetKey() == this.GetKey()
                && ((StringDatabaseNode)other).stringVal == this.stringVal;
        }
    }
}
