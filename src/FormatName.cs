/*
 * Selects how UIButtonSetPrefs stores its text: as an Int, a Float or a String.
 */
using System;

public enum FormatName {Int, Float, String};
