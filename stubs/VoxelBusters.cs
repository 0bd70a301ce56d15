// Stand-in for the Voxel Busters native plugins: the names the disabled notifications demo uses.
using System;
using UnityEngine;

namespace VoxelBusters.Utility {
	public class EnumMaskFieldAttribute : Attribute {
		public EnumMaskFieldAttribute(Type enumType) {
		}
	}
}

namespace VoxelBusters.NativePlugins {
	[Flags]
	public enum NotificationType {
	}
}

namespace VoxelBusters.NativePlugins.Demo {
	public class NPDisabledFeatureDemo : MonoBehaviour {
	}
}
