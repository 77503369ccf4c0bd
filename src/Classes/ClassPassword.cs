/*
 * Derives a 14-bit code from a number by inverting chosen bits. GetPass keeps bits 0 to 13 of iN1
 * and drops the higher bits. It inverts bits 0-3 and 8-10 when iN2 is 4, bits 0-3 and 8-9 when iN2
 * is 3, or all fourteen bits otherwise.
 */
namespace pelveRel.Classes
{
    public class ClassPassword
    {
        public int GetPass(int iN1, int iN2)
        {
            decimal dN1 = iN1;
            decimal[,] iValores = new decimal[16, 4];
            string sBinario;
            string sHex;

            for (int i = 0; i < 16; i++)
            {
                iValores[i, 0] = (dN1 / 2);
                iValores[i, 1] = (int)(dN1 / 2);
                iValores[i, 2] = (dN1 - (iValores[i, 1] * 2));
                iValores[i, 3] = iValores[i, 2] == 1 ? 0 : 1;
                dN1 = iValores[i, 1];

                if (iN2 == 4)
                {
                    if (i >= 4 && i <= 7 || i >= 11)
                        iValores[i, 3] = iValores[i, 2];
                }
                else if (iN2 == 3)
                {
                    if (i >= 4 && i <= 7 || i >= 10)
                        iValores[i, 3] = iValores[i, 2];
                }
            }
            sBinario = "";
            for (int i = 7; i > -1; i--)
            {
                sBinario += iValores[i, 3].ToString();
            }
            sHex = System.Convert.ToInt32(sBinario, 2).ToString("X").PadLeft(2, '0');
            sBinario = "";
            for (int i = 13; i > 7; i--)
            {
                sBinario += iValores[i, 3].ToString();
            }
            // With iN2 4 and iN1 0, the low byte becomes 0F and the high part 07, so the result is
            // 0x070F = 1807.
            return System.Convert.ToInt32(System.Convert.ToInt32(sBinario, 2).ToString("X").PadLeft(2, '0') + sHex, 16);
        }
    }
}
