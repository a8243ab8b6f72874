using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PacmanApp.Src.Resources;
using System;

namespace PacmanApp.Src.Main
{
    /// <summary>
    /// typy buněk v hracím poli
    /// </summary>
    public enum CellType
    {
        Food,
        Wall,
        Bomb,
        Blank
    }

    /// <summary>
    /// buňka mřížky
    /// </summary>
    public struct Cell
    {
        /// <summary>
        /// typ buňky
        /// </summary>
        public CellType Type { get; }
        /// <summary>
        /// hodnota buňky; její význam závisí na typu
        /// </summary>
        public int Value { get; }
        /// <summary>
        /// vytvoří buňku s konkrétními hodnotami
        /// </summary>
        /// <param name="type">typ buňky</param>
        /// <param name="value">hodnota buňky</param>
        public Cell(CellType type, int value)
        {
            Type = type;
            Value = value;
        }
        /// <summary>
        /// vytvoří buňku tak, že přečte její JSON reprezentaci
        /// </summary>
        /// <param name="str">JSON řetězec</param>
        public Cell(string str)
        {
            // The first character picks the type. Only the second character is read as the value,
            // so values are single digits, 0 to 9. An empty string throws, and so does food
            // without a digit.
            switch(str[0])
            {
                case 'V':
                    Type = CellType.Blank;
                    Value = 0;
                    break;
                case 'J':
                    Type = CellType.Food;
                    Value = int.Parse(str[1] + "");
                    break;
                case 'Z':
                    Type = CellType.Wall;
                    // A wall or bomb without a digit gets 0, which BasePlayer treats as instantly
                    // fatal.
                    Value = str.Length == 1 ? 0 : int.Parse(str[1] + "");
                    break;
                case 'B':
                    Type = CellType.Bomb;
                    Value = str.Length == 1 ? 0 : int.Parse(str[1] + "");
                    break;
                default:
                    throw new ArgumentException("invalid string: " + str);
            }
        }
    }
}
