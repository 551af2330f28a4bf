/// <summary>
/// Flags that outlive scene loads.
/// </summary>
public class StaticVariables {

	public static bool isBackPressed = false;
}
