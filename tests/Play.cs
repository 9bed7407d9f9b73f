using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

/// <summary>
/// Each test starts on an empty scene of a 960x640 screen, with no saved values, normal time and a
/// game that is neither over nor clear, and drives the scripts through the example program.
/// </summary>
public abstract class Play
{
	protected Play()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Application.quitting = false;
		_baseClass.isOver = _baseClass.isLevelClear = _baseClass.isHealth = false;
		Do( "screen 960 640", "load Empty" );
	}

	/// <summary>Runs the example's commands; returns what the engine did, failing on an error.</summary>
	protected static string Do( params string[] commands )
	{
		var said = string.Concat( commands.Select( Host.Do ) );
		Assert.DoesNotContain( "error:", said );
		return said;
	}

	protected static GameObject Obj( string name ) => Engine.objects.First( o => o.name == name );
	protected static T Get<T>( string name ) where T : Component => Obj( name ).GetComponent<T>();
	protected static Vector3 At( string name ) => Obj( name ).transform.position;
	protected static float Heading( string name ) => Obj( name ).transform.eulerAngles.y;
	protected static Rect Inset( string name ) => Get<GUITexture>( name ).pixelInset;
}
