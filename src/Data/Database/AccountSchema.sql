-- アカウントのデータベースのスキーマ（列名はグリッドの列名と同じ。status は表示名、errorBit は ErrorBit の値）
CREATE TABLE Campaign (
    id INTEGER PRIMARY KEY,
    accountId INTEGER NOT NULL,
    campaignId INTEGER NOT NULL,
    campaignName TEXT,
    userStatus TEXT,
    status TEXT,
    errorBit INTEGER NOT NULL DEFAULT 0
);
CREATE TABLE AdGroup (
    id INTEGER PRIMARY KEY,
    accountId INTEGER NOT NULL,
    campaignId INTEGER NOT NULL,
    adGroupId INTEGER NOT NULL,
    adGroupName TEXT,
    status TEXT,
    errorBit INTEGER NOT NULL DEFAULT 0
);
CREATE TABLE AdGroupAd (
    id INTEGER PRIMARY KEY,
    accountId INTEGER NOT NULL,
    campaignId INTEGER NOT NULL,
    adGroupId INTEGER NOT NULL,
    adId INTEGER NOT NULL,
    status TEXT,
    errorBit INTEGER NOT NULL DEFAULT 0
);
CREATE TABLE AdGroupCriterion (
    id INTEGER PRIMARY KEY,
    accountId INTEGER NOT NULL,
    campaignId INTEGER NOT NULL,
    adGroupId INTEGER NOT NULL,
    criterionId INTEGER NOT NULL,
    text TEXT,
    matchType TEXT,
    status TEXT,
    errorBit INTEGER NOT NULL DEFAULT 0
);
CREATE TABLE CampaignCriterion (
    id INTEGER PRIMARY KEY,
    accountId INTEGER NOT NULL,
    campaignId INTEGER NOT NULL,
    adGroupId INTEGER,
    criterionId INTEGER NOT NULL,
    text TEXT,
    matchType TEXT,
    status TEXT,
    errorBit INTEGER NOT NULL DEFAULT 0
);
