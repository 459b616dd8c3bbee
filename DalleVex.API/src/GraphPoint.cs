using System;

namespace DalleVex.API
{
	/// <summary>
	/// One point of a graph trace, in the units the values were read in.
	/// </summary>
	[Serializable]
	public struct GraphPoint
	{
		public GraphPoint(double x, double y)
		{
			X = x;
			Y = y;
		}

		public double X { get; }
		public double Y { get; }
	}

	/// <summary>
	/// One point of a graph trace as text, each value formatted with its unit.
	/// </summary>
	[Serializable]
	public struct GraphStringPoint
	{
		public GraphStringPoint(string x, string y)
		{
			X = x;
			Y = y;
		}

		public string X { get; }
		public string Y { get; }
	}
}
