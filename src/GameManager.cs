public class GameManager
{
    // The mission being played; the start sets it.
    public static int level_no;
}
