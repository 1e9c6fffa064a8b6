// A plain stand-in for UnityScript's built-in functions, with only parseFloat, which src/ calls.
using System.Globalization;

namespace UnityScript.Lang {

	public class UnityBuiltins {

		public static float parseFloat (string value){
			return float.Parse(value, CultureInfo.InvariantCulture);
		}
	}
}
