namespace Smooth_Operators
{
    /// <summary>
    /// One line of a worker's Thoughts tab, coloured by the sign of Mood.
    /// </summary>
    public class Thought
    {
        public string ThoughtText;
        public float Mood;
    }
}
