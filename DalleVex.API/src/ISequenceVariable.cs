namespace DalleVex.API
{
    /// <summary>An interface which represents a sequence variable.</summary>
	public interface ISequenceVariable
	{
        /// <summary>The name of the sequence variable.</summary>
		string Name { get; }

        /// <summary>Sets whether this sequence variable is enabled.</summary>
		bool Enabled { get; set; }

        /// <summary>The value of the sequence variable after being resolved by evaluating expressions and referenced variables.</summary>
		string Value { get; }
	}
}
