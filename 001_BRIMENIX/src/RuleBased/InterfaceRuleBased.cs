namespace BRIMENIX.RuleBased
{
	//========= Rules and Databases =========
	//Rules are functions that take in databases and return databases, and are generally used to define an expert AI, which assigns tasks to agents
	public interface DatabaseNode {
		string GetKey ();
		DatabaseNode CloneIndividual();
		DatabaseNode DeepClone();
		/// <summary>
		/// Each set operation comes as a pair of overloads, one taking a database string and one
		/// taking a node.
		/// </summary>
		DatabaseNode Union(string dbString);
		DatabaseNode Intersection(string dbStr);
		DatabaseNode Union(DatabaseNode db);
		DatabaseNode Intersection(DatabaseNode db);
		DatabaseNode Subtract(string dbString);
		DatabaseNode Subtract(DatabaseNode db);
		
		//For trying out costs of relinquishing agent
		bool TrySubtract (DatabaseNode db);
	}
	
	public interface MatchPatternNode {
		string GetKey();
		DatabaseNode Match(DatabaseNode dbn);
	}
	
	/// <summary>
	/// A rule maps one database to another, so rules can be chained, with the output of one fed
	/// into the next.
	/// </summary>
	public interface Rule
	{
		DatabaseNode Decision(DatabaseNode database);
	}
}
