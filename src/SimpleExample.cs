/*
 * Runs one YouTube search on Start with the Inspector's term, result count and sort order, then
 * copies the static result arrays and thumbnails into public fields. Only the first result gets a
 * single thumbnail, a duration and high and medium quality links.
 */
using System;
using UnityEngine;

public class SimpleExample : MonoBehaviour {

    public enum SearchOrder {relevance, viewCount, rating, date, title, videoCount};
    public enum SearchLimiter {relevance, viewCount, rating, date, title, videoCount};
    public string HighQuali;
    public string MediumQuali;
    public string Duration;
    public SearchLimiter searchfor = SearchLimiter.relevance;
    public string ApiKey;
    // Order by relevance (default), date, rating, viewCount or title
    public SearchOrder orderBy = SearchOrder.relevance; 

    [Range(1, 50)]
    public int maxresults = 10;
    public string[] Title;
    public string[] ID;
    public string[] ThumbLinks;
    public string[] Descript;
    public string searchterm = "Test";
    public Texture2D[] Thumbs;
    public Texture2D SingleThumb;



    //Do a simple search on YouTube with a predefinde match count
    void Start () 
    {
        // orderBy.ToString() sends the enum member name, such as "viewCount", as the order value.
        YouTube.Search(searchterm, maxresults, ApiKey, orderBy.ToString());

        Title = YouTube.Titles;
        ID = YouTube.IDs;
        ThumbLinks = YouTube.THLinks;
        Descript = YouTube.Description;

        Thumbs = YouTube.GetAllThumbs();
        // Index 0 requires the search to have returned at least one result.
        SingleThumb = YouTube.GetSingleThumb(YouTube.THLinks[0]);
        Duration = YouTube.GetDuration(YouTube.IDs[0], ApiKey);
        HighQuali = YouTube.GetHighestQuality(YouTube.IDs[0]);
        MediumQuali = YouTube.GetMediumQuality(YouTube.IDs[0]);
    }

}
