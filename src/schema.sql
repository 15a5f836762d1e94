create table sys_part (part_id integer primary key, part_no, enabled);
create table sys_part_sn_rule (ruid integer primary key, part_id, type, enabled);
