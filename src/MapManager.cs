using System.Collections.Generic;

/// <summary>
/// The six career maps (Id = index, sceneId = Id % 4, the first two unlocked) and Temp, the map that
/// the other modes are raced on. Temp is current until a career map is chosen.
/// </summary>
public class MapManager
{
    public static MapManager Instance;
    public List<Map> mapList = new List<Map>();
    public Map Temp = new Map();
    public Map currentMap;

    public MapManager()
    {
        for (int i = 0; i < 6; i++)
        {
            mapList.Add(new Map { Id = i, sceneId = i % 4, Locked = i > 1 });
        }
        currentMap = Temp;
    }
}
