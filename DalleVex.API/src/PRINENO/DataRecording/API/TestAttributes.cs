using System;

namespace PRINENO.DataRecording.API
{
	/// <summary>
	/// Value tests the API test run applies to a property. A property may name several of them at
	/// once, so the values are flags.
	/// </summary>
	[Flags]
	public enum ValueTests
	{
		NONE = 0,
		NOT_X_ERR = 1 << 0,
		Y_VALUE_ERR = 1 << 1,
		VALUE_IN_LIST_ERR = 1 << 2,
		UNKNOWN_ERR = 1 << 3,
		NAN_OR_INFINITY_BEFORE_SAVE_ERR = 1 << 4,
		NOT_NAN_OR_INFINITY_IF_EXCEPTION = 1 << 5,
		NOT_NAN_OR_INFINITY_IF_NO_EXCEPTION = 1 << 6,
		NOT_EXCEEDS_LIMITS_IF_NO_EXCEPTION = 1 << 7,
		NOT_UNEXPECTED_EXCEPTION = 1 << 8,
	}

	/// <summary>Tests of a property getter.</summary>
	public enum Gets
	{
		NONE,
		LIMITS_ERR_ON_PIN,
		NOT_TO_FAIL_ON_INVALID,
		TELVIRIX_ERR,
	}

	/// <summary>Tests of a property setter.</summary>
	public enum Sets
	{
		NONE,
		LIMITS_ERR_ON_PIN,
		NOT_TO_FAIL_ON_INVALID,
	}

	/// <summary>Tests of the values a method returns.</summary>
	public enum Values
	{
		NONE,
		CAN_BE_NULL_EXCEPTION_IS,
	}

	/// <summary>Tests the API test run applies to every property.</summary>
	public enum ApiValueTests
	{
		TO_ALL,
	}

	/// <summary>The accessor a test goes through.</summary>
	public enum GetOrSet
	{
		Get,
	}

	/// <summary>How a test result is checked.</summary>
	public enum TestVerification
	{
		ExceptionAssert,
	}

	/// <summary>
	/// Named in <see cref="ValueTestExceptionAttribute"/>: the value is valid only when the caller
	/// provides an object for it.
	/// </summary>
	public sealed class ObjectProvided
	{
	}

	/// <summary>
	/// Runs the given tests on this member alone, and not together with the other members of its
	/// interface.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = true)]
	public sealed class TestIndividuallyAttribute : Attribute
	{
		/// <summary>Why the member is tested alone, or null.</summary>
		public string Reason { get; }
		/// <summary>The tests run (a <see cref="ValueTests"/>, <see cref="Gets"/>, <see cref="Sets"/> or <see cref="Values"/> value).</summary>
		public Enum Tests { get; }
		/// <summary>What must hold afterwards, of the same enum as <see cref="Tests"/>.</summary>
		public Enum Expected { get; }
		/// <summary>The accessor the tests go through.</summary>
		public GetOrSet Accessor { get; }
		/// <summary>How the result is checked.</summary>
		public TestVerification Verification { get; }

		public TestIndividuallyAttribute(ValueTests tests) : this(null, tests, ValueTests.NONE) { }
		public TestIndividuallyAttribute(ValueTests tests, ValueTests expected) : this(null, tests, expected) { }
		public TestIndividuallyAttribute(string reason, ValueTests tests, GetOrSet accessor) : this(reason, tests, ValueTests.NONE) { Accessor = accessor; }
		public TestIndividuallyAttribute(Gets tests, Gets expected) : this(null, tests, expected) { }
		public TestIndividuallyAttribute(string reason, Gets tests, GetOrSet accessor) : this(reason, tests, Gets.NONE) { Accessor = accessor; }
		public TestIndividuallyAttribute(Sets tests, Sets expected) : this(null, tests, expected) { }
		public TestIndividuallyAttribute(Values tests, Values expected, TestVerification verification) : this(null, tests, expected) { Verification = verification; }

		private TestIndividuallyAttribute(string reason, Enum tests, Enum expected)
		{
			Reason = reason;
			Tests = tests;
			Expected = expected;
		}
	}

	/// <summary>Leaves this member out of the given tests.</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
	public sealed class TestExcludeAttribute : Attribute
	{
		public ApiValueTests Excluded { get; }

		public TestExcludeAttribute(ApiValueTests excluded)
		{
			Excluded = excluded;
		}
	}

	/// <summary>An exception the value test expects from this member, and when.</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
	public sealed class ValueTestExceptionAttribute : Attribute
	{
		public string Reason { get; }
		public GetOrSet Accessor { get; }
		/// <summary>What the caller must provide for no exception to be thrown, such as <see cref="ObjectProvided"/>.</summary>
		public Type Condition { get; }

		public ValueTestExceptionAttribute(string reason, GetOrSet accessor, Type condition)
		{
			Reason = reason;
			Accessor = accessor;
			Condition = condition;
		}
	}

	/// <summary>The number of decimals to which a value read back is compared with the value set.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ValuePrecisionAttribute : Attribute
	{
		public int Decimals { get; }

		public ValuePrecisionAttribute(int decimals)
		{
			Decimals = decimals;
		}
	}

	/// <summary>Which limit tests apply to this member.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class TestLimitAttribute : Attribute
	{
		public bool LowerLimit { get; }
		public bool UpperLimit { get; }
		public bool OutOfRange { get; }

		public TestLimitAttribute(bool lowerLimit, bool upperLimit, bool outOfRange)
		{
			LowerLimit = lowerLimit;
			UpperLimit = upperLimit;
			OutOfRange = outOfRange;
		}
	}
}
