// A stand-in for the Unity engine: the value types and enums the scripts use, with their real math.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}

		/// <summary>
		/// Unity gives zero for any vector too short to normalize; this stub does so only when the
		/// length is exactly 0.
		/// </summary>
		public Vector2 normalized {
			get {
				float length = (float)Math.Sqrt(x * x + y * y);
				return length == 0f ? new Vector2(0, 0) : new Vector2(x / length, y / length);
			}
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b){ return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b){ return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d){ return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString(){
			return FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
		}
	}

	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w){
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		// A turn about y (up) by the yaw after a turn about x by the pitch, so that z points along
		// forward. A zero vector gives both angles 0, the identity.
		public static Quaternion LookRotation(Vector3 forward){
			double yaw = Math.Atan2(forward.x, forward.z) / 2;
			double pitch = -Math.Atan2(forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z)) / 2;
			return new Quaternion((float)(Math.Cos(yaw) * Math.Sin(pitch)), (float)(Math.Sin(yaw) * Math.Cos(pitch)),
				(float)(-Math.Sin(yaw) * Math.Sin(pitch)), (float)(Math.Cos(yaw) * Math.Cos(pitch)));
		}

		public override string ToString(){
			return FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2}, {w:F2})");
		}
	}

	public static class Mathf {
		public static float Pow(float f, float p){
			return (float)Math.Pow(f, p);
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height){
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point){
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		/// <summary>
		/// Unity labels each number here with its field name (x:, y:, width:, height:); this stub
		/// prints the numbers bare.
		/// </summary>
		public override string ToString(){
			return FormattableString.Invariant($"({x}, {y}, {width}, {height})");
		}
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
		public int fingerId;
	}

	/// <summary>
	/// Unity's TouchPhase also has Moved, Ended and Canceled; this stub leaves them out.
	/// </summary>
	public enum TouchPhase { Began, Stationary }

	public enum TextAnchor { UpperLeft, LowerLeft }

	public enum ForceMode { Impulse }

	public enum RuntimePlatform { WindowsPlayer, WindowsEditor, LinuxPlayer }
}
