// Stand-in for Boo's runtime (Boo.Lang.Runtime), which UnityScript's compiled scripts call: only what src/ calls.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static float UnboxSingle(object value) => Convert.ToSingle(value);
	}
}
