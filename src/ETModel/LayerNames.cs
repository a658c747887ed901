/*
 * Holds the names of the project's custom layers as constants, and converts between a layer name
 * and its index through Unity's LayerMask lookup.
 */
using UnityEngine;

namespace ETModel
{
    /// <summary>
    /// 集成Unity自带的layer接口
    /// </summary>
    public static class LayerNames
    {
        //自定义layer
        public const string UI = "UI";
        public const string UNIT = "Unit";
        public const string MAP = "Map";
        public const string DEFAULT = "Default";
        public const string HIDDEN = "Hidden";

        //获得Layer编号
        public static int GetLayerInt(string name)
        {
            // NameToLayer returns -1 when no layer by that name is defined in the project
            // settings.
            return LayerMask.NameToLayer(name);
        }

        // 这个name还是name，否则隔离不了
        public static string GetLayerStr(int name)
        {
            return LayerMask.LayerToName(name);
        }
    }
}
