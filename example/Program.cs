// The example program: it does the engine's part for the scripts in src/ and no more. It loads the
// screens the way the engine loads a scene, fills a script's public fields the way a scene fills
// them, runs frames and hands on clicks and keys. Commands come from standard input, or from the file
// named as the argument; after each one it prints what the engine did in it. README.md lists them.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	static int placed;

	static Host()
	{
		Engine.onLoad = Build;
	}

	public static void Main( string[] args )
	{
		TextReader input = args.Length > 0 ? File.OpenText( args[ 0 ] ) : Console.In;
		Console.Write( Do( "load Menu" ) );
		for ( string line; !Application.quitting && ( line = input.ReadLine() ) != null; )
			Console.Write( Do( line ) );
	}

	/// <summary>Carries out one command; returns what the engine did in it, a line each.</summary>
	public static string Do( string line )
	{
		var w = line.Split( '#' )[ 0 ].Split( ' ', StringSplitOptions.RemoveEmptyEntries );
		try {
			if ( w.Length > 0 )
				Command( w );
		} catch ( Exception e ) {
			Engine.log.Add( "error: " + e.Message );
		}
		var said = string.Concat( Engine.log.Select( l => l + "\n" ) );
		Engine.log.Clear();
		return said;
	}

	static void Command( string[] w )
	{
		switch ( w[ 0 ] ) {
		case "screen":
			Screen.width = int.Parse( w[ 1 ] );
			Screen.height = int.Parse( w[ 2 ] );
			break;
		case "load":
			Engine.Load( w[ 1 ] );
			break;
		case "pref":
			if ( w[ 1 ] == "FullGame" )
				throw new ArgumentException( "the purchase key FullGame is not set here" );
			PlayerPrefs.SetInt( w[ 1 ], int.Parse( w[ 2 ] ) );
			break;
		case "set": {
			var (owner, f) = Field( w[ 1 ] );
			f.SetValue( owner, Convert.ChangeType( w[ 2 ], f.FieldType, CultureInfo.InvariantCulture ) );
			break;
		}
		case "add": {
			var type = typeof( _baseClass ).Assembly.GetType( w[ 1 ] ) ?? throw new ArgumentException( "no script " + w[ 1 ] );
			var g = Add( type, w[ 2 ] ).gameObject;
			if ( w.Length > 3 )
				g.tag = w[ 3 ];
			Place( g, w, 4, 7 );
			break;
		}
		case "box": {
			var g = new GameObject( w[ 1 ] ) { tag = w[ 2 ] };
			g.AddComponent<Collider>().isTrigger = w[ ^1 ] == "trigger";
			g.transform.localScale = new Vector3( F( w[ 6 ] ), F( w[ 7 ] ), F( w[ 8 ] ) );
			Place( g, w, 3, 9 );
			break;
		}
		case "move":
			Place( Get( w[ 1 ] ), w, 2, 5 );
			break;
		case "link": {
			var (owner, f) = Field( w[ 1 ] );
			var other = Get( w[ 2 ] );
			f.SetValue( owner, f.FieldType == typeof( GameObject ) ? other : other.GetComponent( f.FieldType ) );
			break;
		}
		case "send":
			Get( w[ 1 ] ).SendMessage( w[ 2 ] );
			break;
		case "click":
			if ( w.Length > 2 ) {
				Input.mousePosition = new Vector3( F( w[ 1 ] ), F( w[ 2 ] ), 0 );
			} else {
				var t = Get( w[ 1 ] ).GetComponent<GUITexture>();
				Rect r = t.pixelInset;
				Vector3 p = t.transform.position;
				Input.mousePosition = new Vector3( p.x * Screen.width + r.x + r.width / 2, p.y * Screen.height + r.y + r.height / 2, 0 );
			}
			Input.mouseDown = true;
			Engine.Frame();
			break;
		case "key":
			Input.keyDown = Enum.Parse<KeyCode>( w[ 1 ] );
			Engine.Frame();
			break;
		case "run":
			for ( int i = int.Parse( w[ 1 ] ); i > 0 && !Application.quitting; i-- )
				Engine.Frame();
			break;
		case "print":
			Engine.log.Add( Print( Get( w[ 1 ] ) ) );
			break;
		default:
			throw new ArgumentException( "unknown command " + w[ 0 ] );
		}
	}

	static float F( string s ) => float.Parse( s, CultureInfo.InvariantCulture );

	static GameObject Get( string name ) =>
		Engine.objects.FirstOrDefault( o => o.name == name ) ?? throw new ArgumentException( "no object " + name );

	/// <summary>NAME.FIELD: a static field of the script class NAME, or a field of the script on object NAME.</summary>
	static (object, FieldInfo) Field( string path )
	{
		int dot = path.LastIndexOf( '.' );
		string owner = path[ ..dot ], name = path[ ( dot + 1 ).. ];
		var type = typeof( _baseClass ).Assembly.GetType( owner );
		object script = type == null ? Get( owner ).GetComponent( typeof( MonoBehaviour ) ) : null;
		var f = ( type ?? script.GetType() ).GetField( name, BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance | BindingFlags.FlattenHierarchy );
		return ( script, f ?? throw new ArgumentException( "no field " + path ) );
	}

	static void Place( GameObject g, string[] w, int at, int yaw )
	{
		if ( w.Length > at + 2 )
			g.transform.position = new Vector3( F( w[ at ] ), F( w[ at + 1 ] ), F( w[ at + 2 ] ) );
		if ( w.Length > yaw && float.TryParse( w[ yaw ], NumberStyles.Float, CultureInfo.InvariantCulture, out var y ) )
			g.transform.eulerAngles = new Vector3( 0, y, 0 );
	}

	/// <summary>The scenes this code loads by name; any other loads empty.</summary>
	static void Build( string scene )
	{
		var type = scene switch {
			"Menu" => typeof( _Menu ),
			"LevelSelect" => typeof( _LevelSelect ),
			"NoEnoughStar" => typeof( _NoEnoughStar ),
			_ => null
		};
		if ( type != null && Add( type, scene ) is _Menu menu )
			menu.VideoAdd.AddComponent<VideoAd>();
	}

	/// <summary>An object with the script, a sound source, a renderer, a camera and a 1-unit box, its fields filled.</summary>
	static MonoBehaviour Add( Type type, string name )
	{
		var g = new GameObject( name );
		g.AddComponent<AudioSource>();
		g.AddComponent<Renderer>();
		g.AddComponent<Camera>();
		g.AddComponent<Collider>();
		var script = (MonoBehaviour)g.AddComponent( type );
		foreach ( var f in type.GetFields( BindingFlags.Public | BindingFlags.Instance ) ) {
			var value = Fill( f.FieldType, name + "." + f.Name, f.Name );
			if ( value != null )
				f.SetValue( script, value );
		}
		return script;
	}

	/// <summary>What a scene puts in a field of that type; screen parts are placed apart so that a click hits one only.</summary>
	static object Fill( Type type, string owned, string field )
	{
		if ( type == typeof( GUITexture ) || type == typeof( GUIText ) || type == typeof( TextMesh ) ) {
			var g = new GameObject( owned );
			g.transform.position = new Vector3( 2 * placed++, 0, 0 );
			return g.AddComponent( type );
		}
		if ( type == typeof( GameObject ) ) {
			var g = new GameObject( owned );
			g.AddComponent<TextMesh>();
			g.AddComponent<Renderer>();
			return g;
		}
		if ( type == typeof( Texture2D ) )
			return new Texture2D { name = field };
		if ( type == typeof( AudioClip ) )
			return new AudioClip { name = field };
		if ( type == typeof( Texture2D[] ) )
			return Enumerable.Range( 0, 40 ).Select( i => new Texture2D { name = "" + i } ).ToArray();
		return null;
	}

	static string Print( GameObject g )
	{
		var t = g.transform;
		var said = $"{g.name} position {t.position} heading {t.eulerAngles.y.ToString( "0.##", CultureInfo.InvariantCulture )} scale {t.localScale} active {g.active}";
		var text = g.GetComponent<GUIText>();
		var mesh = g.GetComponent<TextMesh>();
		var screen = g.GetComponent<GUITexture>();
		var texture = screen ? screen.texture : g.renderer ? g.renderer.material.mainTexture : null;
		if ( text )
			said += $" text \"{text.text}\" offset ({text.pixelOffset.x}, {text.pixelOffset.y})";
		if ( mesh )
			said += $" text \"{mesh.text}\"";
		if ( texture )
			said += " texture " + texture.name;
		if ( screen )
			said += " inset " + screen.pixelInset;
		return said;
	}
}
