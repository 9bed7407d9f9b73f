// Stand-in for the game engine (not the engine itself): box colliders and rays, screen textures and
// texts, sounds (recorded for the host to print), the camera's view and renderers. Nothing is drawn
// or heard. Only what src/, the example program and the tests call.
using System;

namespace UnityEngine
{
	/// <summary>An axis-aligned box around the object's position, as large as its scale.</summary>
	public class Collider : Component
	{
		public bool isTrigger;

		Vector3 Min => transform.position - transform.localScale * 0.5f;
		Vector3 Max => transform.position + transform.localScale * 0.5f;

		internal bool Overlaps( Collider o ) =>
			Min.x < o.Max.x && o.Min.x < Max.x && Min.y < o.Max.y && o.Min.y < Max.y && Min.z < o.Max.z && o.Min.z < Max.z;

		/// <summary>How far along the ray the box starts, or -1 where the ray misses it or starts inside.</summary>
		internal float Distance( Vector3 origin, Vector3 direction )
		{
			Vector3 lo = Min, hi = Max;
			float near = 0, far = float.MaxValue;
			bool inside = true;
			for ( int i = 0; i < 3; i++ ) {
				inside &= origin[ i ] > lo[ i ] && origin[ i ] < hi[ i ];
				if ( MathF.Abs( direction[ i ] ) < 1e-6f ) {
					if ( origin[ i ] <= lo[ i ] || origin[ i ] >= hi[ i ] )
						return -1;
					continue;
				}
				float t1 = ( lo[ i ] - origin[ i ] ) / direction[ i ], t2 = ( hi[ i ] - origin[ i ] ) / direction[ i ];
				near = MathF.Max( near, MathF.Min( t1, t2 ) );
				far = MathF.Min( far, MathF.Max( t1, t2 ) );
			}
			return inside || near > far ? -1 : near;
		}
	}

	public class Collision
	{
		public Collider collider;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		public static bool Raycast( Vector3 origin, Vector3 direction, float distance ) =>
			Raycast( origin, direction, out _, distance );

		/// <summary>The nearest collider of an active object that the ray meets within the distance.</summary>
		public static bool Raycast( Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance )
		{
			hitInfo = default;
			var d = direction.normalized;
			foreach ( var g in Engine.objects ) {
				var c = g.GetComponent<Collider>();
				float t = g.active && c != null ? c.Distance( origin, d ) : -1;
				if ( t >= 0 && t <= distance && ( hitInfo.collider == null || t < hitInfo.distance ) )
					hitInfo = new RaycastHit { collider = c, point = origin + d * t, distance = t };
			}
			return hitInfo.collider != null;
		}
	}

	public class Texture2D : Object
	{
	}

	public class AudioClip : Object
	{
	}

	/// <summary>A texture on the screen, placed at the transform's x, y times the screen size, plus pixelInset.</summary>
	public class GUITexture : Behaviour
	{
		public Texture2D texture;
		public Rect pixelInset;

		public bool HitTest( Vector3 screenPosition )
		{
			float x = transform.position.x * Screen.width + pixelInset.x;
			float y = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= x && screenPosition.x < x + pixelInset.width
				&& screenPosition.y >= y && screenPosition.y < y + pixelInset.height;
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Vector2 pixelOffset;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	/// <summary>Plays nothing; each sound started or restarted goes to the engine's log for the host to print.</summary>
	public class AudioSource : Behaviour
	{
		public float pitch = 1, volume = 1;
		public bool loop;
		bool playing;

		/// <summary>From Play until Stop: a clip here has no length.</summary>
		public bool isPlaying => playing;

		public void PlayOneShot( AudioClip clip )
		{
			Engine.log.Add( "sound " + clip.name );
		}

		/// <summary>Starts the object's own sound from its beginning, even while it plays.</summary>
		public void Play()
		{
			Engine.log.Add( "sound " + gameObject.name );
			playing = true;
		}

		public void Stop()
		{
			playing = false;
		}
	}

	/// <summary>A perspective view along the camera's forward, 60 degrees high.</summary>
	public class Camera : Behaviour
	{
		static float HalfHeight( float depth ) => depth * MathF.Tan( MathF.PI / 6 );
		static float Aspect => (float)Screen.width / Screen.height;

		public Vector3 WorldToViewportPoint( Vector3 position )
		{
			var v = transform.Turn( position - transform.position, true );
			float h = HalfHeight( v.z );
			return new Vector3( 0.5f + v.x / ( 2 * h * Aspect ), 0.5f + v.y / ( 2 * h ), v.z );
		}

		public Vector3 ViewportToWorldPoint( Vector3 position )
		{
			float h = HalfHeight( position.z );
			var v = new Vector3( ( position.x - 0.5f ) * 2 * h * Aspect, ( position.y - 0.5f ) * 2 * h, position.z );
			return transform.position + transform.TransformDirection( v );
		}
	}

	public class Material
	{
		public Texture2D mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}
}
