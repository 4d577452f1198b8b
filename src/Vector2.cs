namespace Common
{
    /// <summary>
    /// A position in the world, as used by temporary messages.
    /// </summary>
    public struct Vector2
    {
        public float X;
        public float Y;
    }
}
