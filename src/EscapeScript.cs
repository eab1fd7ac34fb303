public class EscapeScript
{
	// Set while the rate-us prompt is up.
	public static bool isRatus;
}
