// Stand-in for the game engine (not the engine itself): objects, components, the transform, and the
// frame loop with its coroutines, triggers, destroys and scene loads. Only what src/, the example
// program and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal virtual bool gone => false;

		/// <summary>True while the object exists: not null and not destroyed.</summary>
		public static implicit operator bool( Object o ) => o != null && !o.gone;

		public static Object Instantiate( Object original )
		{
			var g = (GameObject)original;
			return Instantiate( g, g.transform.position, g.transform.rotation );
		}

		/// <summary>Copies a GameObject with its components; the copies' Start runs on the next frame.</summary>
		public static Object Instantiate( Object original, Vector3 position, Quaternion rotation )
		{
			var g = (GameObject)original;
			var copy = new GameObject( g.name + "(Clone)" ) { tag = g.tag, active = g.active };
			foreach ( var c in g.components.Skip( 1 ) )
				copy.Attach( c.Copy() );
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = g.transform.localScale;
			Engine.log.Add( "made " + copy.name + " at " + position );
			return copy;
		}

		/// <summary>Removes the GameObject at the end of the frame.</summary>
		public static void Destroy( Object obj )
		{
			Engine.doomed.Add( (GameObject)obj );
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		internal bool destroyed;
		internal readonly List<Component> components = new List<Component>();
		internal override bool gone => destroyed;

		public GameObject( string name )
		{
			this.name = name;
			Attach( new Transform() );
			Engine.objects.Add( this );
		}

		public Transform transform => (Transform)components[0];
		public Renderer renderer => GetComponent<Renderer>();

		internal Component Attach( Component c )
		{
			c.gameObject = this;
			components.Add( c );
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent( typeof( T ) );
		public Component GetComponent( Type type ) => components.FirstOrDefault( type.IsInstanceOfType );
		public T AddComponent<T>() where T : Component => (T)AddComponent( typeof( T ) );
		public Component AddComponent( Type type ) => Attach( (Component)Activator.CreateInstance( type ) );

		/// <summary>The first live, active object of that name.</summary>
		public static GameObject Find( string name ) => Engine.objects.FirstOrDefault( o => o.name == name && o.active );

		public void SetActiveRecursively( bool state )
		{
			active = state;
		}

		/// <summary>Calls the method of that name, public or not, on each script of the object.</summary>
		public void SendMessage( string methodName, object value = null )
		{
			foreach ( var b in components.OfType<MonoBehaviour>().ToList() )
				b.Call( methodName, value );
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal override bool gone => gameObject.gone;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public AudioSource audio => GetComponent<AudioSource>();
		public Camera camera => GetComponent<Camera>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal override Component Copy()
		{
			var c = (MonoBehaviour)base.Copy();
			c.started = false;
			return c;
		}

		/// <summary>Runs the routine up to its first yield; the frame loop resumes it after that.</summary>
		public void StartCoroutine( IEnumerator routine )
		{
			Engine.Resume( new Engine.Routine { owner = this, body = routine } );
		}

		/// <summary>An exception is logged, as the engine does, and the frame goes on.</summary>
		internal void Call( string method, object value )
		{
			var m = GetType().GetMethod( method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
			try {
				m?.Invoke( this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null );
			} catch ( Exception e ) {
				Engine.log.Add( "error: " + GetType().Name + "." + method + ": " + e.Message );
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds( float seconds ) { this.seconds = seconds; }
	}

	/// <summary>A rotation, kept as its Euler angles.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	/// <summary>Position, heading and scale; y is up, a heading of 0 faces +z and 90 faces +x.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3( 1, 1, 1 );
		Vector3 angles;

		/// <summary>Each angle reads back in [0, 360).</summary>
		public Vector3 eulerAngles
		{
			get => angles;
			set => angles = new Vector3( Wrap( value.x ), Wrap( value.y ), Wrap( value.z ) );
		}

		static float Wrap( float a ) => ( a % 360 + 360 ) % 360;

		public Quaternion rotation
		{
			get => new Quaternion { eulerAngles = angles };
			set => eulerAngles = value.eulerAngles;
		}

		public Vector3 forward => TransformDirection( Vector3.forward );
		public Vector3 right => TransformDirection( Vector3.right );
		public Vector3 TransformDirection( Vector3 v ) => Turn( v, false );

		internal Vector3 Turn( Vector3 v, bool inverse )
		{
			const float r = MathF.PI / 180;
			var q = N.Quaternion.CreateFromYawPitchRoll( angles.y * r, angles.x * r, angles.z * r );
			var t = N.Vector3.Transform( new N.Vector3( v.x, v.y, v.z ), inverse ? N.Quaternion.Inverse( q ) : q );
			return new Vector3( t.X, t.Y, t.Z );
		}

		/// <summary>Moves in local space.</summary>
		public void Translate( Vector3 translation )
		{
			position = position + TransformDirection( translation );
		}

		public void Rotate( Vector3 axis, float angle )
		{
			eulerAngles = angles + axis * angle;
		}

		public void LookAt( Transform target )
		{
			var d = target.position - position;
			const float deg = 180 / MathF.PI;
			eulerAngles = new Vector3( -MathF.Atan2( d.y, MathF.Sqrt( d.x * d.x + d.z * d.z ) ) * deg, MathF.Atan2( d.x, d.z ) * deg, 0 );
		}
	}

	/// <summary>
	/// The frame loop the host calls, which the engine runs by itself: Start once, then Update, then
	/// coroutines, triggers, destroys and the scene load asked for. Not part of the engine's API.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();

		/// <summary>What the engine did, one line each, for the host to print.</summary>
		public static readonly List<string> log = new List<string>();

		/// <summary>Builds a scene once its objects are dropped.</summary>
		public static Action<string> onLoad;

		internal static readonly HashSet<GameObject> doomed = new HashSet<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static int frame;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float until;
			public int frame;
		}

		internal static void Resume( Routine r )
		{
			routines.Remove( r );
			if ( !r.body.MoveNext() )
				return;
			r.until = Time.time + ( r.body.Current is WaitForSeconds w ? w.seconds : 0 );
			r.frame = frame;
			routines.Add( r );
		}

		public static void Frame()
		{
			frame++;
			Time.deltaTime = Time.smoothDeltaTime = Time.timeScale / 60;
			Time.time += Time.deltaTime;

			var live = objects.Where( o => o.active ).ToList();
			var scripts = live.SelectMany( o => o.components.OfType<MonoBehaviour>() ).Where( b => b.enabled ).ToList();
			foreach ( var b in scripts.Where( b => !b.started ).ToList() ) {
				b.started = true;
				b.Call( "Start", null );
			}
			foreach ( var b in scripts )
				b.Call( "Update", null );

			foreach ( var r in routines.ToList() )
				if ( r.frame < frame && Time.time >= r.until )
					Resume( r );

			var colliders = live.Select( o => o.GetComponent<Collider>() ).Where( c => c != null ).ToList();
			foreach ( var a in colliders )
				foreach ( var t in colliders.Where( t => t.isTrigger && t != a ) ) {
					if ( !a.Overlaps( t ) )
						touching.Remove( ( a, t ) );
					else if ( touching.Add( ( a, t ) ) )
						a.gameObject.SendMessage( "OnTriggerEnter", t );
				}

			foreach ( var g in doomed ) {
				g.destroyed = true;
				objects.Remove( g );
				log.Add( "destroyed " + g.name );
			}
			doomed.Clear();
			routines.RemoveAll( r => !r.owner );

			Input.mouseDown = false;
			Input.keyDown = KeyCode.None;
			if ( Application.pending != null )
				Load( Application.pending );
		}

		/// <summary>Drops every object and builds the named scene.</summary>
		public static void Load( string scene )
		{
			foreach ( var g in objects )
				g.destroyed = true;
			objects.Clear();
			routines.Clear();
			touching.Clear();
			doomed.Clear();
			Application.pending = null;
			log.Add( "scene loaded " + scene );
			onLoad?.Invoke( scene );
		}
	}
}
