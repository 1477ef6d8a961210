/*
 * Decides whether to show the rate-app prompt, allowing it at most once every 48 hours. The check
 * compares against a stored last-shown time in whole seconds. Reading lastDisplayRateApp when none
 * is stored seeds it with the current time, so the first prompt also waits 48 hours.
 */
using System;
using IoC;

public class RateAppModel{

    public bool rateApp{
        get{ return permanentDataService.rateApp; }
        set{ permanentDataService.rateApp = value; }
    }

    public int lastDisplayRateApp{
        get{ 
            if(permanentDataService.lastDisplayRateApp == 0){
                permanentDataService.lastDisplayRateApp = CurrentTime();
            }
            return permanentDataService.lastDisplayRateApp; 
        }
        private set{ permanentDataService.lastDisplayRateApp = value; }
    }

    [Inject]
    public IPermanentDataService permanentDataService{ private get; set; }

    public bool DisplayRateApp(){
        // Integer division truncates, so 47 hours 59 minutes counts as 47 hours and returns false.
        bool displayRateApp = HoursSinceLastDisplay() >= 48;
        if(displayRateApp){
            lastDisplayRateApp = CurrentTime();
        }
        return displayRateApp;
    }

    private int HoursSinceLastDisplay(){
        int currentTime = CurrentTime();
        int timeDifference = currentTime - lastDisplayRateApp;
        int totalMins = timeDifference/60;
        int totalHours = totalMins/60;
        return totalHours;
    }

    private int CurrentTime(){
        return (int)(System.DateTime.Now.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
    }
}
