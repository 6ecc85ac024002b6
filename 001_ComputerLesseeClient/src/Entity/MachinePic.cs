/*
 * Pairs a machine ID with its screen held as an Image.
 */
using System.Drawing;

namespace ComputerLesseeClient.Entity
{
    /// <summary>
    /// 设备画面
    /// </summary>
    public class MachinePic
    {
        public string CompID { get; set; }

        public Image Pic { get; set; }
    }
}
