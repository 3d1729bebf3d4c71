create table casear (amd text, yno text);
create table time_table (u1 text, st2 text, stw text);
insert into time_table (u1) values ('1');
insert into time_table (u1) values ('2');
