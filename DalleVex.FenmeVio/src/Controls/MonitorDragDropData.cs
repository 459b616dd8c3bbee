/*
 * Serializable drag-and-drop payload that carries the index of the monitor control being dragged.
 */
using System;

namespace DalleVex.FenmeVio.Controls
{
    [Serializable]
    class MonitorDragDropData
    {
        public const string DataType = "MonitorDragDrop";
        public readonly int ControlIndex;
        public MonitorDragDropData(int controlIndex)
        {
            ControlIndex = controlIndex;
        }
    }
}
