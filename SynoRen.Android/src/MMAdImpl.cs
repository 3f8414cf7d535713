using System.Runtime.CompilerServices;

namespace SynoRen.Android {
	partial class MMAdImpl {
	}
}
