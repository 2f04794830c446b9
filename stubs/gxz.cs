// Stand-in for d.gxz, the code's hidden string table: it decodes nothing; each call returns its own method name.
namespace d
{
	public static class gxz
	{
		public static string hyrs() => nameof(hyrs);

		public static string hyuz() => nameof(hyuz);

		public static string hyvj() => nameof(hyvj);

		public static string hyvk() => nameof(hyvk);

		public static string hyvl() => nameof(hyvl);

		public static string hyvm() => nameof(hyvm);
	}
}
