using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary> 
/// A Unity script used to simulate an in-game clock and calendar, and shows the date, time and in-game money on the HUD. 
/// </summary> 

public class stocks : MonoBehaviour
{


    public Text hudText;

    private float t;


    /// <summary>
    /// So small that in practice one in-game minute passes per frame.
    /// </summary>
    private float threshold = .0000001f;

    private int timeMinutes;
    private int timeHours;

    private int year;


    private int cash;

    private int sleep;

    private int mood;

    private int hunger;

    private int intelligence;


    private string[] days = { "Mercday", "Turkday", "Werkday", "Thurkday", "Frickday", "Sitday", "Funday", "Bunday" };
    private string[] months = { "Janedury", "Feburry", "Juner", "Juler", "Augsauce", "Seperp", "Octolurb", "Noverberb" };
    private string[] weeks = { "week1", "week2", "week3" };

    /// <summary>
    /// These indices start at 0, so the first date uses the first entry of each array.
    /// </summary>
    private int dayI;
    private int monthI;
    private int weekI;
    string currentDay;
    string currentMonth;
    string currentWeek;

    // Start is called before the first frame update
    void Start()
    {
        timeMinutes = 0;
        timeHours = 6;
        year = 1990;

        currentDay = days[dayI];
        currentWeek = weeks[weekI];
        currentMonth = months[monthI];
    }

    // Update is called once per frame
    void Update()
    {
        t += Time.deltaTime;
        if (t >= threshold)
        {

            t = 0;

            timeMinutes++;
            if (timeMinutes == 60)
            {
                timeHours++;
                timeMinutes = 0;
            }
            // After 23:59 the hour becomes 24 and resets to 0; hours shown run 0 to 23.
            if (timeHours == 24)
            {

                dayI++;
                // Modulo keeps the index in range; dayI reaches days.Length only briefly before the
                // reset below.
                currentDay = days[dayI % days.Length];
                timeHours = 0;
            }
            if (dayI == days.Length)
            {
                weekI++;
                // Three weeks make a month and eight months a year, matching the array lengths.
                currentWeek = weeks[weekI % weeks.Length];
                dayI = 0;
            }
            if (weekI == weeks.Length)
            {
                monthI++;
                currentMonth = months[monthI % months.Length];
                weekI = 0;
            }

            if (monthI == months.Length)
            {
                year++;
                monthI = 0;
            }

            // Minutes are not zero-padded, e.g. five past six shows as "6:5".
            hudText.text = currentDay + " " + currentMonth + " " + year + "\n" + timeHours + ":" + timeMinutes + "\n$" + cash + ".00";
        }
    }
}
