create table basesmmd (abase text, basemd text, baseno integer);
create table sm_md (mdno integer, amd text, atweek text, ay text);
