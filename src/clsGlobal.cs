namespace Demo

{
	internal static class clsGlobal
	{
		/// <summary>
		/// Null until either dialog button is first clicked; empty means cancelled.
		/// </summary>
		public static string returnValue;
	}
}
