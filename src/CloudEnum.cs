/*
 * Lists the cloud kinds, with CLOUD_NULL as the first value, zero.
 */
using UnityEngine;
using System;

[System.Serializable]
public enum CloudEnum{
    CLOUD_NULL,
    CLOUD_NORMAL,
    CLOUD_CRUMBLE,
    CLOUD_PAIR,
    CLOUD_VOLCANO,
    CLOUD_TELEPORT,
    CLOUD_MOVINGCRUMBLE,
    CLOUD_GEM
	
}
