/*
 * Compares a code string against two fixed values and returns nothing.
 */
namespace QuabeVio
{
    public class QuabeVioSwitchClass
    {
        public void QuabeVioSwitch(string codiceFEM)
        {
            // Matching is case-sensitive; null or unlisted values match no case and throw nothing.
            switch (codiceFEM)
            {
                case "straus":
                    
                    break;
                case "feappv":
                    
                    break;
                   }
        }
    }
}
