/*
 * Holds an amount of time as separate day, hour and minute parts and converts it between forms.
 * Set and SetPlus copy or add all three parts, and the string setters parse through ClsValue.
 * GetSumDay, GetSumDayB and Calc turn hours and minutes into days, using a day length in hours
 * given by the caller.
 */
using System;
using RenvaRel.SYS;

namespace PrjStaff.KinmuJyokyo
{
    public class ClsDay
    {
        private double Day;      // 1 day
        private double Hour;    // 1 hour
        private int Min;        // 1 min

        public void Set(ClsDay obj)
        {
            this.Day = obj.Day;
            this.Hour = obj.Hour;
            this.Min = obj.Min;
        }
        public void SetPlus(ClsDay obj)
        {
            this.Day = this.Day + obj.Day;
            this.Hour = this.Hour + obj.Hour;
            this.Min = this.Min + obj.Min;
        }
        public void SetDay(string str)
        {
            this.Day = ClsValue.StrToDouble(str);
        }
        public void PlusDay(string str)
        {
            this.Day = this.Day + ClsValue.StrToDouble(str);
        }
        public void SetHour(string str)
        {
            this.Hour = ClsValue.StrToDouble(str);
        }
        public void PlusHour(string str)
        {
            this.Hour = this.Hour + ClsValue.StrToDouble(str);
        }

        public void SetMin(string str)
        {
            this.Min = ClsValue.StrToInt(str);
        }
        public void PlusMin(string str)
        {
            this.Min = this.Min + ClsValue.StrToInt(str);
        }

        public double GetDay()
        {
            return this.Day;
        }

        public Int32 GetSumDay(double dayHour)
        {
            int iTime = (int)(dayHour * 60);    // n time
            int i = (int)this.Day;
            // A fractional day is taken as 8 hours here whatever dayHour is, and Min is not
            // counted; e.g. Day=2.5 and Hour=3 give dTime=0.5*480+180=420 minutes.
            double dTime = (this.Day - i) * 8 * 60 + this.Hour * 60;
            do
            {
                if (dTime > iTime)
                {
                    dTime = dTime - iTime;
                    i++;
                }
            } while (dTime > iTime);
            if (dTime > 0) 
            {
                i++;
            }
            return i;
        }

        public Int32 GetSumDayB(double dayHour)
        {
            int iTime = (int)(dayHour * 60);    // n time
            // Counts all three parts as minutes, and the two checks round the quotient up.
            // Example: Day=1, Hour=2, Min=30, dayHour=7.75 gives 615 of 465 minutes, so i=1, the
            // remainder is 150 and the result is 2. A remainder under one minute reads as 0 in the
            // first check and is caught by the second.
            double dTime = (this.Day * dayHour + this.Hour) * 60 + this.Min;
            int i = (int)(dTime / iTime);
            if ((int)(dTime - i * iTime) > 0)
            {
                i++;
            }
            double d = i * iTime;
            if (dTime - d > 0)
            {
                i++;
            }
            return i;
        }

        public string GetDayStr()
        {
            return this.Day.ToString();
        }
        public double GetHour()
        {
            return double.Parse(GetHourStr());
        }
        public string GetHourStr()
        {
            // Minutes become a fraction of an hour rounded to two places, e.g. Hour=1, Min=20
            // gives "1.33". GetHour parses this string back, so its result carries the same
            // rounding.
            return (this.Hour + (this.Min / 60.0)).ToString("0.00");
        }
        
        /// <summary>
        /// Carries whole hours out of Min and changes the stored fields.
        /// </summary>
        public string GetTime()
        {
            do
            {
                if (this.Min >= 60)
                {
                    this.Hour++;
                    this.Min = this.Min - 60;
                }
            } while (this.Min >= 60);
            
            // Hour is printed with default double formatting and minutes with two digits; e.g.
            // Hour=2, Min=135 becomes "4:15".
            return string.Format("{0}:{1}", Hour, Min.ToString("00"));
        }

        /// <summary>
        /// Turns hours and minutes into whole days of dayHour hours and a remainder.
        /// </summary>
        public void Calc(double dayHour)
        {
            double dTime = dayHour * 60;    // n time
            double dTime2 = this.Hour * 60;
            dTime2 += this.Min;
            do
            {
                // The dTime > 0 test stops a zero or negative day length from looping. A rest
                // exactly one day long counts as a day here, unlike in GetSumDay.
                if (dTime > 0 && dTime2 >= dTime)
                {
                    this.Day++;
                    dTime2 = dTime2 - dTime;
                }
            } while (dTime > 0 && dTime2 >= dTime);
            // The rest is split into whole hours and whole minutes, and any part of a minute is
            // dropped; e.g. dayHour=7.75, Hour=20, Min=10 gives Day+2, Hour=4, Min=40. The earlier
            // Day value, including any fraction, is kept and added to.
            int i = (int)(dTime2 / 60);
            this.Min = (int)(dTime2 - i * 60);
            this.Hour = i;
        }
    }
}
