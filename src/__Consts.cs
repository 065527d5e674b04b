/*
 * Names the package, the archive path inside the downloaded repository, the repository download
 * location and the version strings for the bundled native archive.
 */
using System;

static class __Consts
{
    public const string PackageName = "Xamarin.Android.Support.v7.RecyclerView";
    public const string AarPath = "m2repository/com/android/support/recyclerview-v7/23.0.1/recyclerview-v7-23.0.1.aar";
}

static class __SupportConsts
{
    public const string Url = "https://dl-ssl.google.com/android/repository/android_m2repository_r22.zip";
    public const string Version = "23.0.1.3";
    public const string AarVersion = "23.0.1";
}
