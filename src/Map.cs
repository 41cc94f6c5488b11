namespace Smooth_Operators
{
    /// <summary>
    /// The build grid: layout[floor * 2][X / 150]. 0 is free and buildable, 1 has nothing
    /// underneath, 2 holds a building. Only the ground floor (row 2) starts buildable; a building
    /// frees the row above it. Transports are not marked here.
    /// </summary>
    public class Map
    {
        public int[][] layout;

        public Map()
        {
            // 84 rows reach floor 41, one above the highest MaxFloor; 40 columns span 6000 px.
            layout = new int[84][];
            for (int i = 0; i < layout.Length; i++)
            {
                layout[i] = new int[40];
                for (int i2 = 0; i2 < 40; i2++)
                {
                    layout[i][i2] = i == 2 ? 0 : 1;
                }
            }
        }
    }
}
