/*
 * Leaf with a key and no value: it prints as the bare key and matches any other no-value leaf with
 * the same key.
 */
namespace BRIMENIX.RuleBased
{
    public class NoValueDatabaseNode : AbstractDatabaseLeaf
    {
        public NoValueDatabaseNode(string key) : base(key)
        {
        }

        public override DatabaseNode CloneIndividual()
        {
            return new NoValueDatabaseNode(GetKey());
        }

        public override string ToString()
        {
            return GetKey();
        }

        public override bool NodeEquals(DatabaseNode other)
        {
            return other is NoValueDatabaseNode && other.GetKey() == this.GetKey();
        }
    }
}
