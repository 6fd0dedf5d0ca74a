namespace Demo

{
	internal static class clsGlobal
	{
		/// <summary>
		/// Emptied before the picker is shown and filled only by its OK; empty means cancelled or closed.
		/// </summary>
		public static string returnValue;
	}
}
