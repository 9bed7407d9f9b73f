// Stand-in for the game engine (not the engine itself): vectors, rectangles, colours, time, screen,
// input, scenes, saved values, random numbers, maths and the debug log. Only what src/, the example
// program and the tests call.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3( float x, float y, float z )
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3( 0, 0, 0 );
		public static Vector3 forward => new Vector3( 0, 0, 1 );
		public static Vector3 back => new Vector3( 0, 0, -1 );
		public static Vector3 left => new Vector3( -1, 0, 0 );
		public static Vector3 right => new Vector3( 1, 0, 0 );
		public static Vector3 up => new Vector3( 0, 1, 0 );

		public float this[ int i ] => i == 0 ? x : i == 1 ? y : z;
		public Vector3 normalized => this * ( 1 / MathF.Sqrt( x * x + y * y + z * z ) );

		public static Vector3 operator +( Vector3 a, Vector3 b ) => new Vector3( a.x + b.x, a.y + b.y, a.z + b.z );
		public static Vector3 operator -( Vector3 a, Vector3 b ) => new Vector3( a.x - b.x, a.y - b.y, a.z - b.z );
		public static Vector3 operator -( Vector3 a ) => new Vector3( -a.x, -a.y, -a.z );
		public static Vector3 operator *( Vector3 a, float d ) => new Vector3( a.x * d, a.y * d, a.z * d );

		/// <summary>Eases toward the target as a critically damped spring that takes about smoothTime.</summary>
		public static Vector3 SmoothDamp( Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime )
		{
			float omega = 2 / smoothTime, k = omega * Time.deltaTime;
			float decay = 1 / ( 1 + k + 0.48f * k * k + 0.235f * k * k * k );
			Vector3 change = current - target, temp = ( currentVelocity + change * omega ) * Time.deltaTime;
			currentVelocity = ( currentVelocity - temp * omega ) * decay;
			return target + ( change + temp ) * decay;
		}

		public override string ToString() =>
			string.Format( CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z );
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2( float x, float y )
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect( float x, float y, float width, float height )
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString() =>
			string.Format( CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", x, y, width, height );
	}

	public struct Color
	{
		public float r, g, b;

		Color( float r, float g, float b )
		{
			this.r = r;
			this.g = g;
			this.b = b;
		}

		public static Color red => new Color( 1, 0, 0 );
		public static Color green => new Color( 0, 1, 0 );
		public static Color blue => new Color( 0, 0, 1 );
		public static Color white => new Color( 1, 1, 1 );
	}

	/// <summary>Frame time, set by the frame loop from 1/60 s and timeScale.</summary>
	public static class Time
	{
		public static float deltaTime, smoothDeltaTime, time;
		public static float timeScale = 1;
	}

	/// <summary>Screen size in pixels, set by the host.</summary>
	public static class Screen
	{
		public static int width = 960, height = 640;
	}

	public enum KeyCode { None, Escape }

	/// <summary>Set by the host, held for one frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown;
		public static KeyCode keyDown;

		public static bool GetMouseButtonDown( int button ) => button == 0 && mouseDown;
		public static bool GetKeyDown( KeyCode key ) => key == keyDown;
	}

	public static class Application
	{
		public static bool quitting;
		internal static string pending;

		/// <summary>The host loads the scene at the end of the frame.</summary>
		public static void LoadLevel( string name )
		{
			pending = name;
		}

		public static void Quit()
		{
			quitting = true;
			Engine.log.Add( "quit" );
		}
	}

	/// <summary>Saved values, kept in memory.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

		public static int GetInt( string key ) => saved.TryGetValue( key, out var value ) ? value : 0;

		public static void SetInt( string key, int value )
		{
			saved[ key ] = value;
		}

		public static void DeleteAll()
		{
			saved.Clear();
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>From min up to max, max excluded.</summary>
		public static int Range( int min, int max ) => source.Next( min, max );
	}

	public static class Mathf
	{
		public static float Max( float a, float b ) => MathF.Max( a, b );

		/// <summary>To the nearest whole number, a half to the even one.</summary>
		public static int RoundToInt( float f ) => (int)MathF.Round( f );
	}

	public static class Debug
	{
		/// <summary>Draws nothing: there is no renderer.</summary>
		public static void DrawLine( Vector3 start, Vector3 end, Color color )
		{
		}

		public static void Log( object message )
		{
			Engine.log.Add( message.ToString() );
		}
	}
}
