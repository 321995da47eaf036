namespace tavl
{
    /// <summary>
    /// What the object list passes to a window it opens for an object: the object, its name,
    /// the window title and, for the I/O windows, the output state to start from.
    /// </summary>
    public class FormVars
    {
        public int ObjectId { get; set; }

        public string ObjectName { get; set; }

        public int? OutputState { get; set; }

        public string WindowTitle { get; set; }
    }
}
