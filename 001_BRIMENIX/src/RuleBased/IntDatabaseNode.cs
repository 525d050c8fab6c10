/*
 * Leaf node holding an integer under a key, printed as the key, a space and the value.
 */
using System;

namespace BRIMENIX.RuleBased
{
    public class IntDatabaseNode : AbstractDatabaseLeaf
    {
        public int intVal;

        public IntDatabaseNode(string key, int i) : base(key)
        {
            this.intVal = i;
        }

        public override String ToString()
        {
            return GetKey() + " " + intVal;
        }
        public override DatabaseNode CloneIndividual()
        {
            return new IntDatabaseNode(this.GetKey(), this.intVal);
        }
        public override bool NodeEquals(DatabaseNode other)
        {
            // The type check means a float leaf with the same key and numeric value does not
            // match.
            return other is IntDatabaseNode && other.GetKey() == this.GetKey()
                && ((IntDatabaseNode)other).intVal == this.intVal;
        }
    }
}
