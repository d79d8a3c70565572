using System.Collections.Generic;

/// <summary>
/// The game's fixed tables: the levels after which the rate and share prompts may come.
/// </summary>
public class BaseData
{
    public PopUpLevels RatePopUp = new PopUpLevels { levelNumbers = new List<int> { 5, 15, 25 } };
    public PopUpLevels SharePopUp = new PopUpLevels { levelNumbers = new List<int> { 10, 20, 30 } };

    public class PopUpLevels
    {
        public List<int> levelNumbers;
    }
}
