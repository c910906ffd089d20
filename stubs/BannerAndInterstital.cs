// Stand-in for the game's wrapper of its video-ad network (an ad service, not rebuilt): there is no
// ad network here, so asking for a rewarded video only says so and grants nothing.
using UnityEngine;

public class BannerAndInterstital
{
    public static readonly BannerAndInterstital Instance = new BannerAndInterstital();

    public void ShowVideo()
    {
        Debug.Log("[ad] rewarded video requested");
    }
}
