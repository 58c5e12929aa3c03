// Stand-in for Umeng analytics (Umeng.GA): records each payment event instead of sending it.
using System.Collections.Generic;

namespace Umeng
{
	public class GA
	{
		public enum PaySource { 移动, 联通, 电信 }

		public static readonly List<(double cash, PaySource source)> pays = new List<(double, PaySource)>();

		public static void Pay(double cash, PaySource source, string item, int amount, double price)
		{
			pays.Add((cash, source));
		}
	}
}
