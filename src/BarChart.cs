/*
 * Draws a three-bar vote chart. Update compares the three public vote counts with buffered copies,
 * and on any change UpdateAllGraphs recomputes the maximum and labels the top and middle of the
 * axis. It then has DisplayGraph scale each bar's first child to its share of chartHeigt and
 * update the bar's number. AlleBars must hold at least three bars, each with a Bar component.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class BarChart : MonoBehaviour
{
    public float chartHeigt;
    public List<GameObject> AlleBars;

    public int Stimmen_1;
    public int Stimmen_2;
    public int Stimmen_3;

    public int MaxValue;

    public GameObject MaxValueObj;
    public GameObject MedValueObj;

    public int Stimmen_1_Buffer;
    public int Stimmen_2_Buffer;
    public int Stimmen_3_Buffer;

    private void Start()
    {
        // Fixed at 250 on start, replacing any inspector value.
        chartHeigt = 250f;
     
    }

    private void Update()
    {
        // The buffers limit redraws to frames where a count changed.
        if(Stimmen_1_Buffer != Stimmen_1 || Stimmen_2_Buffer != Stimmen_2 || Stimmen_3_Buffer != Stimmen_3)
        {
            Stimmen_1_Buffer = Stimmen_1;
            Stimmen_2_Buffer = Stimmen_2;
            Stimmen_3_Buffer = Stimmen_3;
            UpdateAllGraphs(Stimmen_1, Stimmen_2, Stimmen_3);
        }
    }

 
    public void UpdateAllGraphs(int Wert1, int Wert2, int Wert3)
    {
        List<int> Werte = new List<int>();
        Werte.Add(Wert1);
        Werte.Add(Wert2);
        Werte.Add(Wert3);

        MaxValue = Werte.Max();
        MaxValueObj.transform.GetComponent<Text>().text = MaxValue.ToString();

        // Integer halving: a maximum of 7 shows 3, while a maximum of 0 or 1 gives 0, leaving the
        // middle label blank.
        if(MaxValue / 2 > 0)
        {
            MedValueObj.transform.GetComponent<Text>().text = (MaxValue / 2).ToString();
        }
        else { MedValueObj.transform.GetComponent<Text>().text = "";  }
      

        Stimmen_1 = Wert1;
        Stimmen_2 = Wert2;
        Stimmen_3 = Wert3;

        DisplayGraph(Stimmen_1, AlleBars[0]);
        DisplayGraph(Stimmen_2, AlleBars[1]);
        DisplayGraph(Stimmen_3, AlleBars[2]);
    }

    public void DisplayGraph(int AnzahlStimmen, GameObject EinGraph)
    {
        RectTransform GraphRectTransform = EinGraph.transform.GetChild(0).GetComponent<RectTransform>();
        float AnteilVerhaeltnis;
        // Bar height is its share of the maximum: with votes 3, 6 and 1 and chartHeigt 250, the
        // bars are 125, 250 and about 41.7 high. When all counts are 0, the ratio is 0 instead of
        // a division by zero.
        AnteilVerhaeltnis = MaxValue > 0 ? (float)AnzahlStimmen / (float)MaxValue : 0f;

        GraphRectTransform.sizeDelta = new Vector2(GraphRectTransform.sizeDelta.x, chartHeigt * AnteilVerhaeltnis);    
        EinGraph.transform.GetComponent<Bar>().Wert = AnzahlStimmen;
        EinGraph.transform.GetComponent<Bar>().StimmenanzahlAnpassen();


    }

  
}
