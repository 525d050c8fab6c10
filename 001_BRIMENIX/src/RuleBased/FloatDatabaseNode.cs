/*
 * Leaf node holding a float under a key; it matches only another float leaf with the same key and
 * exactly equal value.
 */
using System;
using System.Globalization;

namespace BRIMENIX.RuleBased
{
    public class FloatDatabaseNode : AbstractDatabaseLeaf
    {
        public float floatVal;

        public FloatDatabaseNode(string key, float v) : base(key)
        {
            this.floatVal = v;
        }


        public override String ToString()
        {
            // Invariant culture keeps the decimal separator a dot on every locale.
            return GetKey() + " " + floatVal.ToString(CultureInfo.InvariantCulture); // no quotes around strings
        }

        public override DatabaseNode CloneIndividual()
        {
            return new FloatDatabaseNode(this.GetKey(), this.floatVal);
        }

        public override bool NodeEquals(DatabaseNode other)
        {
            // Exact float equality means a NaN value never matches, not even a copy of itself.
            return other is FloatDatabaseNode && other.GetKey() == this.GetKey()
                && ((FloatDatabaseNode)other).floatVal == this.floatVal;
        }
    }
}
